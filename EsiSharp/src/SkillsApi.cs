/*
 * Reads a character's attributes, skills and skill queue, each by one authenticated Get on its own
 * route version.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class SkillsApi : ApiBase
{
    internal SkillsApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }
    public Task<EsiResponse<CharacterAttributes>> GetCharacterAttributes(int characterId, string accessToken) => Get<CharacterAttributes>($"v1/characters/{characterId}/attributes/", accessToken);
    /// <summary>
    /// The result is a single CharacterSkills object, not a list like the queue below.
    /// </summary>
    public Task<EsiResponse<CharacterSkills>> GetCharacterSkills(int characterId, string accessToken) => Get<CharacterSkills>($"v4/characters/{characterId}/skills/", accessToken);
    public Task<EsiResponse<List<CharacterSkillQueueEntry>>> GetCharacterSkillQueue(int characterId, string accessToken) => Get<List<CharacterSkillQueueEntry>>($"v2/characters/{characterId}/skillqueue/", accessToken);
}
