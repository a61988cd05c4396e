namespace EsiSharp;

// Answers read by EveSsoOld, in MarketOrderOld's style. Only Region's fields are read (by the
// static data loader); the others are passed through unread.

public class Region
{
    public int region_id { get; set; }
    public string name { get; set; }
    public string description { get; set; }
}

public class TokenVerify
{
}

public class CharacterClones
{
}

public class Portrait
{
}

public class MarketGroup
{
}

public class Unit
{
}
