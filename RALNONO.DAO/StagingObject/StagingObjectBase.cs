namespace RALNONO.DAO.StagingObject
{
    /// <summary>
    /// The sort a query is read in: the property name and "ASC" or "DESC".
    /// </summary>
    public abstract class StagingObjectBase
    {
        public string OrderField { get; set; }
        public string OrderDirection { get; set; }
    }
}
