namespace Atlas.ResponseModels
{
    public class ControlParameterUpdateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
    }
}
