namespace LanraVia
{
    /// <summary>A map compiler project: which routing profiles it builds.</summary>
    public class Project
    {
        public bool ContractCarFastest { get; set; }
        public bool ContractCarShortest { get; set; }
        public bool ContractCarOverlandFastest { get; set; }
        public bool ContractBicycleFastest { get; set; }
        public bool ContractPedestrianFastest { get; set; }
    }
}
