/*
 * Carries three int values (Treatments, Controls and Tasks), each 0 unless set.
 */
namespace Atlas.ResponseModels
{
    public class RiskChildDataForRcsaResponseModel
    {
        public int Treatments { get; set; }
        public int Controls { get; set; }
        public int Tasks { get; set; }
    }
}
