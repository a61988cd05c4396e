namespace GalraTec.Core.Models;

/// <summary>
/// Station, system and region ids the program asks for by name: the five trade hubs (each under
/// several names), the tutorial and school stations of the career agents, and two systems and a
/// region used as picker defaults.
/// </summary>
public enum WellKnownLocations
{
    Jita_TradeHub = 60003760,
    Amarr_TradeHub = 60008494,
    Dodixie_TradeHub = 60011866,
    Rens_TradeHub = 60004588,
    Hek_TradeHub = 60005686,

    Jita = Jita_TradeHub,
    JitaIV_ = Jita_TradeHub,
    Jita44 = Jita_TradeHub,
    Jita4_4 = Jita_TradeHub,
    Jita4And4 = Jita_TradeHub,
    JitaIV_4_STATION = Jita_TradeHub,
    Amarr = Amarr_TradeHub,
    AmarrEmperor = Amarr_TradeHub,
    Dodixie = Dodixie_TradeHub,
    DodixieFedNavy = Dodixie_TradeHub,
    Rens = Rens_TradeHub,
    RensBrutor = Rens_TradeHub,
    Hek = Hek_TradeHub,

    // Tutorial stations (as in DatabaseLogic.GetTutorialPricesForType)
    Sehmy_HedionUniversity = 60014599,
    Emrayur_RoyalAmarrInstitute = 60007702,
    Chaven_ImperialAcademy = 60014629,
    Todaki_SchoolOfAppliedKnowledge = 60004420,
    Kisogo_StateWarAcademy = 60014659,
    Amsen_ScienceAndTradeInstitiuteSchool = 60004450,
    Cistuvaert_CenterForAdvancedStudiesSchool = 60014719,
    Duripant_FederalNavyAcademy = 60014689,
    Bourynes_UniversityOfCaille = 60011566,
    Hulm_RepublicUniversity = 60014779,
    Ammold_RepublicMilitarySchool = 60014749,
    Ryddinjorn_PatorTechSchool = 60014809,

    // School stations (as in DatabaseLogic.GetSchoolPricesForType)
    Conoban_HedionUniversity = 60015020,
    Pasha_RoyalAmarrInstitute = 60015010,
    Deepari_ImperialAcademy = 60015021,
    Akiainavas_SchoolOfAppliedKnowledge = 60015001,
    Uitra_StateWarAcademy = 60015027,
    Jouvulen_ScienceAndTradeInstitiuteSchool = 60015005,
    Clellinon_CenterForAdvancedStudiesSchool = 60015036,
    Couster_FederalNavyAcademy = 60015029,
    Trossere_UniversityOfCaille = 60015016,
    Malukker_RepublicUniversity = 60015041,
    Hadaugago_RepublicMilitarySchool = 60015037,
    Embod_PatorTechSchool = 60015046,

    Perimeter = 30000144,
    TheForge = 10000002,
}

/// <summary>
/// Player structures the program asks for by name.
/// </summary>
public enum WellKnownStructures : long
{
    Tash_MurkonICU = 1032715081490,
}
