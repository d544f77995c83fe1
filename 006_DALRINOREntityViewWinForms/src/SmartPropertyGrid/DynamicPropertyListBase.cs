namespace DALRINOR.SmartPropertyGrid
{
    /// <summary>
    /// A model of properties built at run time for the grid. The parts built here call none of
    /// its members.
    /// </summary>
    public class DynamicPropertyListBase
    {
    }
}
