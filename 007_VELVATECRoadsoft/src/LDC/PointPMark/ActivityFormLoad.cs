/*
 * Lists four form-load modes: adding or editing maintenance or work orders.
 */
namespace VELVATEC.Roadsoft.LDC.PointPMark
{
    public enum ActivityFormLoad
    {
        MaintenanceAdd,
        MaintenanceEdit,
        WorkOrderAdd,
        WorkOrderEdit
    }
}
