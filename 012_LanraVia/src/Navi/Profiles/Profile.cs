namespace LanraVia.Navi.Profiles
{
    /// <summary>A routing profile offered to the user, e.g. "car.fastest".</summary>
    public class Profile
    {
        public Profile(string name, object engineProfile)
        {
            Name = name;
            EngineProfile = engineProfile;
        }

        public string Name { get; }

        /// <summary>The routing engine's own profile object.</summary>
        public object EngineProfile { get; }

        public override string ToString() => Name;
    }
}
