namespace VELVATEC.Roadsoft.Culvert.OM
{
    // The records that the data access contracts of this part read and save. Their fields come
    // with the culvert module that fills them; these contracts use the types only.

    public class Culvert { }

    public class CulvertDefault { }

    public class Inspection { }

    public class Maintenance { }

    public class Rating { }

    public class StreamCrossingErosion { }

    public class StreamCrossingSpan { }

    public class StreamCrossingSurvey { }

    public class Waterway { }

    public class WorkOrder { }
}
