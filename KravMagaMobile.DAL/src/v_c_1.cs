/*
 * One row of the v_c_1 set, holding two string code columns.
 */
namespace KravMagaMobile.DAL
{
    public class v_c_1
    {
        public string P_CODE { get; set; }
        public string T_CODE { get; set; }
    }
}
