
/*
 * Bundles a MutipleThreadResetEvent with a Source_md5Result into one object.
 */
namespace DataConuter2018.Models
{
    public class MTR_SR
    {
        public MutipleThreadResetEvent MutipleThreadResetEvent { get; set; }
        public Source_md5Result source_Md5Result { get; set; }
    }
}
