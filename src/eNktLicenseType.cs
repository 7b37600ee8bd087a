/*
 * Lists license kinds as int codes 1 to 7; the default value 0 matches no member.
 */
namespace Jaldavex.Deviare2 {
    public enum eNktLicenseType : int {
        ltPersonal = 1,
        ltEducational = 2,
        ltCommercial = 3,
        ltSourceAV = 4,
        ltTrial = 5,
        ltEnterprise = 6,
        ltVirtualization = 7,
    }
}
