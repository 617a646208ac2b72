namespace HttpUtil
{
    /// <summary>
    /// Plan is 0, so an unset PlanType field reads as Plan.
    /// </summary>
    public enum PlanType
    {
        Plan, 
        MonitorFolder
    }
}
