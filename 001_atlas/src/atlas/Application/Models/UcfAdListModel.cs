namespace Atlas.Application.Models
{
    public class UcfAdListModel
    {

    }
}
