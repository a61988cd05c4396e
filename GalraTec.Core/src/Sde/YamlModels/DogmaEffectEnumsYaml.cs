namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// The item a dogma modifier applies to, as the SDE's modifierInfo names it. Stored as a byte.
/// </summary>
internal enum ModifierDomainEnumYaml : byte
{
    itemID,
    shipID,
    charID,
    otherID,
    structureID,
    targetID,
}

/// <summary>
/// How a dogma modifier selects the items it applies to, as the SDE's modifierInfo names it.
/// Stored as a byte.
/// </summary>
internal enum ModifierFuncEnumYaml : byte
{
    ItemModifier,
    LocationModifier,
    LocationGroupModifier,
    LocationRequiredSkillModifier,
    OwnerRequiredSkillModifier,
    EffectStopper,
}

/// <summary>
/// Sound/visual effect name of the older dogmaEffects layout. No value is read from the files the
/// program loads (they use the newer layout).
/// </summary>
internal enum DogmaEffectSfxEnumYaml : byte
{
}
