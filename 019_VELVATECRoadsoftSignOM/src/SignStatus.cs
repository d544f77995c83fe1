/*
 * Sign progress states with no type converter attached; an unset value reads as Default.
 */
namespace VELVATEC.Roadsoft.Sign.OM
{
    #region SignStatus
    public enum SignStatus : int
    {
        Default = 0,
        Driven = 1,
        Rated = 2
    }
    #endregion SignStatus
}
