namespace atlas.ViewModels
{
    public class PushNotificationViewModel
    {

    }
}
