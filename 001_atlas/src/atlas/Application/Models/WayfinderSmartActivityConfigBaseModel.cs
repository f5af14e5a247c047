namespace Atlas.Application.Models
{
    public class WayfinderSmartActivityConfigBaseModel
    {

    }
}
