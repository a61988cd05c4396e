/*
 * Names the SSO scopes as the Scope enum and maps the scope strings the SSO writes back to it.
 * Each member's name is its scope string with dashes and dots turned into underscores, and its
 * [EnumMember] value keeps the exact string. SsoScopes.LookupScopeId is built once, when the class
 * is first used, by reflecting over Scope's public static fields, which are its members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using EsiSharp.SsoScopes;

namespace EsiSharp.SsoScopes
{
    /// <summary>
    /// The SSO scopes GalraTec asks for; [EnumMember] holds each scope's name as the SSO writes it.
    /// </summary>
    public enum Scope
    {
        /// <summary>
        /// The one scope whose string needs no change to be a member name.
        /// </summary>
        [EnumMember(Value = "publicData")] publicData,
        /// <summary>
        /// An example of the naming: esi-assets.read_assets.v1 becomes esi_assets_read_assets_v1.
        /// </summary>
        [EnumMember(Value = "esi-assets.read_assets.v1")] esi_assets_read_assets_v1,
        [EnumMember(Value = "esi-universe.read_structures.v1")] esi_universe_read_structures_v1,
        [EnumMember(Value = "esi-markets.read_character_orders.v1")] esi_markets_read_character_orders_v1,
        [EnumMember(Value = "esi-markets.structure_markets.v1")] esi_markets_structure_markets_v1,
        [EnumMember(Value = "esi-assets.read_corporation_assets.v1")] esi_assets_read_corporation_assets_v1,
        [EnumMember(Value = "esi-ui.open_window.v1")] esi_ui_open_window_v1,
        [EnumMember(Value = "esi-wallet.read_character_wallet.v1")] esi_wallet_read_character_wallet_v1,
        [EnumMember(Value = "esi-contracts.read_character_contracts.v1")] esi_contracts_read_character_contracts_v1,
        [EnumMember(Value = "esi-contracts.read_corporation_contracts.v1")] esi_contracts_read_corporation_contracts_v1,
        [EnumMember(Value = "esi-wallet.read_corporation_wallets.v1")] esi_wallet_read_corporation_wallets_v1,
        [EnumMember(Value = "esi-characters.read_loyalty.v1")] esi_characters_read_loyalty_v1,
        [EnumMember(Value = "esi-markets.read_corporation_orders.v1")] esi_markets_read_corporation_orders_v1,
        [EnumMember(Value = "esi-characters.read_blueprints.v1")] esi_characters_read_blueprints_v1,
        [EnumMember(Value = "esi-corporations.read_blueprints.v1")] esi_corporations_read_blueprints_v1,
        [EnumMember(Value = "esi-characters.read_corporation_roles.v1")] esi_characters_read_corporation_roles_v1,
        [EnumMember(Value = "esi-fleets.read_fleet.v1")] esi_fleets_read_fleet_v1,
        [EnumMember(Value = "esi-industry.read_character_mining.v1")] esi_industry_read_character_mining_v1,
        [EnumMember(Value = "esi-industry.read_character_jobs.v1")] esi_industry_read_character_jobs_v1,
        [EnumMember(Value = "esi-industry.read_corporation_jobs.v1")] esi_industry_read_corporation_jobs_v1,
        [EnumMember(Value = "esi-skills.read_skills.v1")] esi_skills_read_skills_v1,
        [EnumMember(Value = "esi-skills.read_skillqueue.v1")] esi_skills_read_skillqueue_v1,
        [EnumMember(Value = "esi-characters.read_agents_research.v1")] esi_characters_read_agents_research_v1,
        [EnumMember(Value = "esi-characters.read_standings.v1")] esi_characters_read_standings_v1,
        /// <summary>
        /// A new member needs an [EnumMember] with a Value no other member uses. A missing one
        /// throws NullReferenceException and a repeated one throws ArgumentException while
        /// LookupScopeId is built, which fails SsoScopes' type initialiser.
        /// </summary>
        [EnumMember(Value = "esi-search.search_structures.v1")] esi_search_search_structures_v1,
    }
}

/// <summary>
/// Looks a scope up by the name the SSO writes. It stands outside the EsiSharp namespace because
/// EsiSharp.SsoScopes is the namespace that holds Scope, and one name can't be both.
/// </summary>
public static class SsoScopes
{
    /// <summary>
    /// Keys are the [EnumMember] strings and compare case-sensitively with the default comparer, so
    /// "publicdata" finds nothing. Use TryGetValue for strings that may not be listed.
    /// </summary>
    public static readonly Dictionary<string, Scope> LookupScopeId = typeof(Scope).GetFields(BindingFlags.Public | BindingFlags.Static)
        .ToDictionary(f => f.GetCustomAttribute<EnumMemberAttribute>().Value, f => (Scope)f.GetValue(null));
}
