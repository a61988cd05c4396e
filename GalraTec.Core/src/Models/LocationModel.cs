namespace GalraTec.Core.Models
{
    /// <summary>
    /// A named location with an id, a kind and a system. Its setters are internal, so only this
    /// assembly can change it after construction.
    /// </summary>
    internal class LocationModel
    {
        public LocationModel()
        {
        }

        /// <summary>
        /// systemId defaults to 0 when the caller has no system to give.
        /// </summary>
        public LocationModel(long locationId, string name, LocationModelType locationType, int systemId = 0)
        {
            LocationId = locationId;
            Name = name;
            LocationModelType = locationType;
            SystemId = systemId;
        }

        public string Name { get; internal set; }
        public long LocationId { get; internal set; }
        public LocationModelType LocationModelType { get; internal set; }
        public int SystemId { get; internal set; }
    }
}
