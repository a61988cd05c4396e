/*
 * Computes the mineral output, value and profit of reprocessing a pasted item list and publishes
 * the result to a view model as a tree of ReprocessOutputNode rows. The constructor fills the
 * option lists from saved pane settings. The view model's text-changed event and the apply button
 * start ReprocessItems, which parses the text with ParseClipboardText, loads skills and derives a
 * yield factor per item, using GetOreYieldFactor for ores. It then sums the totals per item and
 * per output mineral. The skill dictionary is cached across runs and reloaded only when the
 * selected skill source changes, and missing icons are queued through SignalMissingReprocessIcon
 * for one background worker at a time.
 */
using EsiSharp;

using GalraTec.Core.Cache;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal class BatchReprocessorPresenter : PresenterBase
    {
        #region Fields

        /// <summary>
        /// Nodes whose icons still need downloading; SignalMissingReprocessIcon fills it and
        /// FetchReprocessingIcons drains it on a thread-pool task, hence a concurrent queue.
        /// </summary>
        private readonly ConcurrentQueue<ReprocessOutputNode> _missingReprocessingIconQueue = new ConcurrentQueue<ReprocessOutputNode>();
        /// <summary>
        /// Characters searched by IndexOfAny when locating the quantity part of a pasted line.
        /// </summary>
        private static readonly char[] s_digits = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        /// <summary>
        /// Category id that marks an item as ore; such items get their yield from GetOreYieldFactor
        /// instead of the flat processing factor.
        /// </summary>
        private const int ORE_CATEGORY = 25; //https://esi.evetech.net/latest/universe/categories/25/?datasource=tranquility
        /// <summary>
        /// Skill source the _skills cache was loaded for: 0 means the perfect skill set, any other
        /// value a character id.
        /// </summary>
        private int _loadedSkillSource = 0;
        /// <summary>
        /// Starts completed so the first SignalMissingReprocessIcon call launches a worker;
        /// replaced only after the previous worker has finished.
        /// </summary>
        private Task _missingReprocessingIconsTask = Task.CompletedTask;
        /// <summary>
        /// Skill levels keyed by skill type id; null until the first ReprocessItems run.
        /// </summary>
        private Dictionary<int, SkillModel> _skills;

        #endregion Fields

        /// <summary>
        /// Each saved choice (profile, procurement hub, skill source) is kept only if it matches an
        /// offered option, otherwise the first option is selected; the text-changed handler is
        /// attached last.
        /// </summary>
        public BatchReprocessorPresenter(WorkspaceSelectorBase workspace) : base(workspace)
        {
            //init reprocessing order
            {
                var config = ConfigManager.GetPaneSettings("reprocessCalculator").Settings;

                var facilityProfile = config["facilityProfile"].GetValueOrDefault(0);
                var facilityProfiles = new List<OptionItem>()
                {
                    new OptionItem(0, "Simple")
                };
                // Only the single profile with key 0 exists, so any other saved value is replaced
                // by 0.
                if ((!facilityProfiles.Exists(x => x.Key == facilityProfile)))
                {
                    facilityProfile = facilityProfiles.First().Key;
                }

                var viewModel = ViewModel;

                viewModel.ProfileOptions = facilityProfiles;
                viewModel.SelectedProfile = facilityProfile;


                // A fixed default hub id is used when none is stored; that default is then checked
                // against the options like any saved value.
                var procurementId = config["procurementPrice"].GetValueOrDefault(60003760L);
                var options = AppState.Get.DB.GetMarketOptions();
                var procurementOptions = new List<OptionItem<long>>();
                // A market appears once per MarketId and only if it is shown for buying or
                // selling; the first display name seen for an id wins.
                foreach (var option in options)
                {
                    if (!procurementOptions.Exists(x => x.Key == option.MarketId))
                    {
                        if (option.ShowInBuy || option.ShowInSell)
                        {
                            procurementOptions.Add(new OptionItem<long>(option.MarketId, option.DisplayName));
                        }
                    }
                }
                if ((!procurementOptions.Exists(x => x.Key == procurementId)))
                {
                    procurementId = procurementOptions.First().Key;
                }
                viewModel.ProcurementOptions = procurementOptions;
                viewModel.ProcurementHub = procurementId;

                var skillSource = config["skillSource"].GetValueOrDefault(0);
                var characters = AppState.Get.UserManager.CharacterListViewModel.Characters;
                // Key 0 is the perfect skill set; every other key is a character id, which
                // ReprocessItems uses to load that character's skills.
                var skillSources = new List<OptionItem>()
                {
                    new OptionItem(0,"Perfect Omega")
                };
                foreach (var character in characters)
                {
                    skillSources.Add(new OptionItem(character.CharacterId, character.Name));
                }

                if ((skillSources.Find(x => x.Key == skillSource) == null))
                {
                    skillSource = skillSources.First().Key;
                }

                viewModel.SkillSources = skillSources;
                viewModel.SelectedSkillSource = skillSource;
            }

            // Attached after all selections are assigned, so those assignments cannot reach this
            // handler.
            ViewModel.ReprocessItemsTextChanged += ReprocessViewModel_ReprocessItemsTextChanged;
        }

        /// <summary>
        /// The task is not awaited, so whoever raises the event is not held up by the
        /// recalculation.
        /// </summary>
        private void ReprocessViewModel_ReprocessItemsTextChanged()
        {
            ReprocessItems().FireAndForget();
        }

        #region Public Properties

        public BatchReprocessorViewModel ViewModel { get; } = new BatchReprocessorViewModel();

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Character selection has no effect here; skills follow SelectedSkillSource instead.
        /// </summary>
        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Recalculates with the current pasted text and selections, completing when ReprocessItems
        /// has finished.
        /// </summary>
        internal async Task TopApplyButtonClicked()
        {
            await Task.WhenAll(ReprocessItems());
        }

        /// <summary>
        /// Clears the current result, then copies clipboard text into ReprocessPastedText, which
        /// ReprocessItems reads as its input.
        /// </summary>
        internal async Task PasteReprocessItemsClicked()
        {
            var vm = ViewModel;
            vm.ReprocessListMessage = "no items in list";
            vm.ReprocessList = null;

            string data = null;
            try
            {
                // The clipboard is read before the first await, so it runs on the caller's thread;
                // the delay then moves the rest off that thread.
                if (Clipboard.ContainsText())
                {
                    data = Clipboard.GetText();
                    await Task.Delay(1).ConfigureAwait(false);
                    // Line breaks are normalized to Environment.NewLine because ParseClipboardText
                    // splits on exactly that; "a\r\nb\nc" first becomes "a\nb\nc" and then every
                    // \n is replaced.
                    data = data.Replace("\r\n", "\n").Replace("\n", Environment.NewLine).Trim();
                    vm.ReprocessPastedText = data;
                }
            }
            catch (Exception ex)
            {
                // The text read so far is logged with the exception, and the user sees an error
                // box.
                AppState.Get.Logger?.Error("Error retrieving text from clipboard", ex, new { data });

                AppState.Get.App.ShowMessagebox("Batch Reprocessing", "Failed retrieving data from clipboard.", GalraTecMessageBox.IconType.Error, DialogResult.OK);
            }
        }

        /// <summary>
        /// Prices each recognized item and its reprocessing output at the selected hub and sets
        /// ReprocessList to a summary tree plus a per-mineral summary, or to null with a message
        /// when nothing was processed; errors during pricing end up in ReprocessListMessage rather
        /// than being thrown.
        /// </summary>
        internal async Task ReprocessItems()
        {
            //ensure everything is async
            await Task.Delay(1).ConfigureAwait(false);

            var vm = ViewModel;
            vm.ReprocessListMessage = "loading metadata...";
            vm.ReprocessList = null;

            var mktCache = MarketPriceCache.Get;
            var refCache = ItemTypeCache.Get;
            var adjCache = AdjustedPricesCache.Get;
            var typMatCache = TypeMaterialCache.Get;

            var text = ViewModel.ReprocessPastedText ?? string.Empty;
            var items = await ParseClipboardText(text).ConfigureAwait(false);

            // Null means the user chose Abort while parsing; an empty dictionary means no line was
            // recognized.
            if (items == null || items.Count == 0)
            {
                vm.ReprocessListMessage = "no reprocessed items";
                return;
            }

            vm.ReprocessListMessage = "processing items...";

            var root = new ReprocessOutputNode
            {
                Type = "Reprocessing summary",
                HasIcon = true,
                IconFile = "reproc",
                InputValue = 0,
                InputVolume = 0,
                AdjustedValue = 0,
                JobCost = 0,
                OutputValue = 0,
                OutputVolume = 0,
                Children = new List<ReprocessOutputNode>()
            };

            var mineralsSummary = new Dictionary<int, ReprocessOutputNode>();

            // Skills are reloaded only when none are cached or the source changed, so repeated
            // runs with one source reuse the same dictionary.
            if (_skills == null || _loadedSkillSource != vm.SelectedSkillSource)
            {
                _loadedSkillSource = vm.SelectedSkillSource;

                if (vm.SelectedSkillSource == 0)
                {
                    _skills = AppState.Get.Business.GetPerfectIndustrySkills();
                }
                else
                {
                    _skills = AppState.Get.Business.GetCharacterSkills(_loadedSkillSource, false);
                }
            }

            // A skill set without id 12196 counts as level 0.
            var skillProcessingLevel = _skills.TryGetValue(12196, out var procSkill) ? procSkill.ActiveLevel : 0;

            // Flat yield fraction for items that are not ore: 50% raised by 2% per level, so level
            // 5 gives 50 × 1.10 / 100 = 0.55.
            var skillFactor1 = 50m * (1m + 0.02m * (int)skillProcessingLevel) / 100m;

            try
            {
                var bl = AppState.Get.Business;
                var hubId = vm.ProcurementHub;

                foreach (var item in items)
                {
                    (var typeId, var amount) = item;
                    var meta = refCache.GetItemType(typeId);
                    var group = bl.LookupGroupModel(meta.GroupId);
                    // Items of group 4168 or of the ore category get the facility- and
                    // skill-dependent ore factor; all others use the flat factor.
                    var skillFactor2 = meta.GroupId == 4168 || group.CategoryId == ORE_CATEGORY ? GetOreYieldFactor(meta, _skills) : skillFactor1;

                    var portionSize = meta.PortionSize;
                    // Facility tax as a fraction, so a tax of 5 gives 0.05; group 4168 is charged
                    // nothing.
                    var percent = meta.GroupId == 4168 ? 0 : (double)vm.FacilityTax / 100;
                    //fit input amount for 'portionSize'
                    var amountFit = (int)Math.Floor((decimal)amount / (portionSize ?? 1)) * (portionSize ?? 1);

                    // Fewer items than one portion give amountFit 0, and such items are left out
                    // of the result entirely.
                    if (amountFit > 0)
                    {
                        // Number of whole portions: amount 250 with portion size 100 gives
                        // amountFit 200 and amountSet 2; a missing portion size counts as 1.
                        var amountSet = (int)Math.Floor((decimal)amountFit / (portionSize ?? 1));

                        // Input value is charged only on the portion-fitted amount at this hub
                        // price.
                        var salesPrice = mktCache.GetPureSalesPrice(typeId, hubId);

                        var materials = typMatCache.GetMaterials(typeId);

                        // Items without reprocessing materials are skipped.
                        if (materials != null && materials.Count > 0)
                        {
                            // For group 4932 the item's own id selects one of eight listed item
                            // types, which is added as an extra output material with the raw input
                            // amount as its per-portion size; an id outside the list throws, and
                            // the surrounding catch turns that into an error message.
                            if (group.GroupId == 4932)
                            {
                                var sourceType = typeId switch
                                {
                                    90294 => AppState.Get.DB.GetItemType(39),
                                    90283 => AppState.Get.DB.GetItemType(34),
                                    90284 => AppState.Get.DB.GetItemType(35),
                                    90292 => AppState.Get.DB.GetItemType(38),
                                    90298 => AppState.Get.DB.GetItemType(11399),
                                    90286 => AppState.Get.DB.GetItemType(36),
                                    90296 => AppState.Get.DB.GetItemType(40),
                                    90289 => AppState.Get.DB.GetItemType(37),
                                    _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(typeId),
                                };

                                materials.Add(sourceType.TypeId, (int)amount);
                            }
                            if (materials.Count > 0)
                            {
                                //take the skill level of given ore
                                var skillId = meta.GroupId == 4168 ? 62452 : (group.CategoryId == ORE_CATEGORY ? (int)meta.DogmaAttributes[DogmaAttributesEnum.groupID] : 12196);
                                // skillId above is 62452 for group 4168, the value of the ore's
                                // groupID dogma attribute for ore, else 12196; its name is shown,
                                // and a skill absent from the set shows level 0.
                                var skillName = refCache.GetItemType(skillId).Name;
                                var skillLevel = _skills.TryGetValue(skillId, out var skill) ? skill.ActiveLevel : (byte)0;

                                // InputValue uses the fitted amount while InputVolume uses the
                                // full pasted amount; output, adjusted value, profit and ROI start
                                // at 0 and are filled from the children below.
                                var outputNode = new ReprocessOutputNode
                                {
                                    TypeId = typeId,
                                    HasIcon = true,
                                    Type = meta.Name,
                                    Quantity = amount,
                                    InputValue = amountFit * salesPrice,
                                    InputVolume = meta.PackagedVolume * amount,
                                    QuantityAdjusted = amountFit,
                                    Efficiency = (double)skillFactor2,
                                    AdjustedValue = 0,
                                    OutputValue = 0,
                                    OutputVolume = 0,
                                    ReprocessROI = 0,
                                    ReprocessProfit = 0,
                                    OreSkill = skillName,
                                    OreSkillLevel = skillLevel
                                };

                                var producedValue = 0.0;

                                outputNode.Children = new List<ReprocessOutputNode>();
                                foreach (var (outTypeId, outTypeSize) in materials)
                                {
                                    var outSellPrice = mktCache.GetPureSalesPrice(outTypeId, hubId);

                                    // Per-portion material count times portions, truncated after
                                    // the yield factor: 400 per portion over 2 portions is 800,
                                    // and factor 0.55 gives 440; a result such as 440.7 would drop
                                    // to 440.
                                    var outTypeSizeFit = outTypeSize * amountSet;
                                    var outAmount = (int)(outTypeSizeFit * skillFactor2);

                                    // Job cost comes from the adjusted price of the produced
                                    // amount, not from the sales price: outAmount × adjusted price
                                    // × tax fraction.
                                    var outAdjPrice = adjCache.GetAdjustedPrice(outTypeId);
                                    var outAdjPriceTotal = outAmount * outAdjPrice;
                                    var outMeta = refCache.GetItemType(outTypeId);

                                    var outNode = new ReprocessOutputNode
                                    {
                                        TypeId = outTypeId,
                                        HasIcon = true,
                                        Type = outMeta.Name,
                                        QuantityAdjusted = outTypeSizeFit,
                                        Yield = outAmount,
                                        OutputValue = outAmount * outSellPrice,
                                        OutputVolume = outMeta.PackagedVolume * outAmount,
                                        AdjustedValue = outAdjPriceTotal,
                                        JobCost = outAdjPriceTotal * percent
                                    };

                                    outputNode.Children.Add(outNode);
                                    // Parent totals accumulate the child's output, and
                                    // producedValue collects adjusted values for the parent's job
                                    // cost.
                                    outputNode.OutputValue += outNode.OutputValue;
                                    outputNode.OutputVolume += outNode.OutputVolume;
                                    producedValue += (double)outNode.AdjustedValue;

                                    // Each output type gets one summary node shared across all
                                    // input items, so the same mineral from two ores ends in one
                                    // row with summed yield, value and volume.
                                    if (!mineralsSummary.TryGetValue(outTypeId, out var reproc))
                                    {
                                        reproc = new ReprocessOutputNode
                                        {
                                            TypeId = outTypeId,
                                            HasIcon = true,
                                            Type = outMeta.Name,
                                            QuantityAdjusted = 0,
                                            OutputValue = 0,
                                            OutputVolume = 0,
                                        };

                                        mineralsSummary.Add(outMeta.TypeId, reproc);
                                    }

                                    reproc.QuantityAdjusted += outNode.Yield;
                                    reproc.OutputValue += outNode.OutputValue;
                                    reproc.OutputVolume += outNode.OutputVolume;
                                }

                                //finalyze calculation
                                outputNode.AdjustedValue = producedValue;
                                // Because every child uses the same tax fraction, this equals the
                                // sum of the children's job costs.
                                outputNode.JobCost = producedValue * percent;

                                outputNode.ReprocessProfit = outputNode.OutputValue - outputNode.InputValue - outputNode.JobCost;
                                // ROI is profit as a fraction of input value: output 120 minus
                                // input 100 minus job cost 5 gives profit 15 and ROI 0.15.
                                outputNode.ReprocessROI = outputNode.ReprocessProfit / outputNode.InputValue;

                                //add result to grid
                                root.Children.Add(outputNode);
                                // InputValue is nullable and counts as 0 when absent.
                                root.InputValue += outputNode.InputValue ?? 0;
                                root.AdjustedValue += outputNode.AdjustedValue;
                                root.JobCost += outputNode.JobCost;
                                root.OutputValue += outputNode.OutputValue;
                                root.InputVolume += outputNode.InputVolume;
                                root.OutputVolume += outputNode.OutputVolume;
                            }
                        }
                    }
                }
                // Overall profit and ROI are recomputed from the summed totals, not averaged from
                // per-item ROI.
                root.ReprocessProfit = root.OutputValue - root.InputValue - root.JobCost;
                root.ReprocessROI = root.ReprocessProfit / root.InputValue;

                //create summary node
                var outputSummary = new ReprocessOutputNode
                {
                    Type = "Output Minerals summary",
                    HasIcon = true,
                    IconFile = "mineral",
                    QuantityAdjusted = mineralsSummary.Values.Sum(x => x.QuantityAdjusted),
                    OutputValue = mineralsSummary.Values.Sum(x => x.OutputValue),
                    OutputVolume = mineralsSummary.Values.Sum(x => x.OutputVolume),
                    Children = mineralsSummary.Values.ToList()
                };

                // Only items that produced output are children of root, so a list where every item
                // was skipped or too small gives null and the message alone.
                var foundResult = root.Children.Count > 0;
                vm.ReprocessList = foundResult ? new List<ReprocessOutputNode> { root, outputSummary } : null;
                vm.ReprocessListMessage = "no reprocessed items found";
            }
            catch (Exception ex)
            {
                // Any failure while pricing discards partial results and shows the exception
                // message.
                vm.ReprocessListMessage = "an error occured during processing" + Environment.NewLine + ex.Message;
                vm.ReprocessList = null;
            }
        }

        /// <summary>
        /// For group 4168 only the selected facility and one skill count; other ores combine the
        /// facility, rig, security and implant selections with three skill levels.
        /// </summary>
        private decimal GetOreYieldFactor(TypeMetaModel oreMeta, Dictionary<int, SkillModel> skills)
        {
            var vm = ViewModel;
            decimal skillFactor2 = 0;
            // Without a facility (SelectedFacility 0) group 4168 yields 0; facility 1 gives 0.84
            // and 2 gives 0.90, plus 0.01 per level of skill 62452, so facility 1 at level 5 gives
            // 0.89; other facility values add only the skill part.
            if (oreMeta.GroupId == 4168)
            {
                if (vm.SelectedFacility > 0)
                {
                    var skill2Level = skills.TryGetValue(62452, out var skill2) ? skill2.ActiveLevel : 0;
                    skillFactor2 = vm.SelectedFacility switch
                    {
                        1 => 0.84m,
                        2 => 0.90m,
                        _ => 0m,
                    } + (0.01m * (int)skill2Level);
                }
            }
            else
            {
                // Each skill raises the yield multiplicatively: 3% per level of 3385, 2% per level
                // of 3389 and 2% per level of the skill whose id is the ore's groupID dogma
                // attribute.
                var skill2Level = skills.TryGetValue(3385, out var skill2) ? skill2.ActiveLevel : 0;
                var skill3Level = skills.TryGetValue(3389, out var skill3) ? skill3.ActiveLevel : 0;
                var categorySkillId = (int)oreMeta.DogmaAttributes[DogmaAttributesEnum.groupID];

                var skill4Level = skills.TryGetValue(categorySkillId, out var skill4) ? skill4.ActiveLevel : 0;

                // Base yield in percent; rig, facility and security bonuses apply only when a
                // facility is selected.
                var standardRefining = 50m;

                if (vm.SelectedFacility > 0)
                {
                    // Rig points are added before the multipliers, so both facility and security
                    // scale them.
                    standardRefining += vm.SelectedRig switch
                    {
                        1 => 1,
                        2 => 3,
                        _ => 0,
                    };
                    standardRefining *= vm.SelectedFacility switch
                    {
                        1 => 1.02m,
                        2 => 1.055m,
                        _ => 1,
                    };
                    standardRefining *= vm.SelectedSecurity switch
                    {
                        1 => 1.06m,
                        2 => 1.12m,
                        _ => 1,
                    };
                }

                // Facility 2, rig 2 and security 2 give (50 + 3) × 1.055 × 1.12 = 62.6248; with
                // all three skills at 5 and implant 0 this becomes 62.6248 × 1.15 × 1.10 × 1.10 /
                // 100 ≈ 0.8714, versus 0.69575 with no facility. Implant is a percentage, so 4
                // multiplies by 1.04.
                skillFactor2 = standardRefining
                             * (1 + 0.03m * (int)skill2Level)
                             * (1 + 0.02m * (int)skill3Level)
                             * (1 + 0.02m * (int)skill4Level)
                             * (1 + ((decimal)vm.Implant / 100))
                             / 100;
            }
            return skillFactor2;
        }

        /// <summary>
        /// Names are resolved by cache lookup, then by a whitespace-token fallback, then by the
        /// business layer. Quantities of lines with the same type are summed. Unresolved names or
        /// quantities prompt the user: Abort returns null, while Continue skips the line or counts
        /// quantity 1.
        /// </summary>
        private async Task<Dictionary<int, long>> ParseClipboardText(string text)
        {
            // Empty lines are dropped, and lines must be separated by Environment.NewLine.
            var lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (lines == null) return null;

            var items = new Dictionary<int, long>();
            var i = 0;
            var dbm = AppState.Get.Business;
            var db = AppState.Get.DB;
            var app = AppState.Get.App;
            var metaCache = ItemTypeCache.Get;
            try
            {
                foreach (var line in lines)
                {
                    // i counts lines started, so the catch block can name the failing line as
                    // lines[i - 1].
                    i++;
                    // The quantity starts at the first digit preceded by white-space; digits at
                    // the line start or inside a word are skipped. For "Veldspar\t1,000" the name
                    // is "Veldspar"; for "Tritanium x2" no digit qualifies, the index ends at -1
                    // and the whole line is tried as the name.
                    var digitIndex = line.IndexOfAny(s_digits);

                    // Ensure digit is preceded by white-space if present.
                    while (digitIndex == 0 || (digitIndex > 0 && !Char.IsWhiteSpace(line[digitIndex - 1])))
                    {
                        // Searching from one past the rejected digit always moves forward and ends
                        // at -1 when no digit is left.
                        digitIndex = line.IndexOfAny(s_digits, digitIndex + 1);
                    }

                    var typeName = digitIndex == -1 ? line.Trim() : line.Substring(0, digitIndex).Trim();
                    var typeMeta = metaCache.LookupTypeName(typeName);
                    long quantity = 1;
                    // Fallback: tokens split on white-space are joined into the name until one
                    // parses as a number after removing '.', ',' and spaces, which becomes the
                    // quantity; an empty token, as from two adjacent separators, ends the name.
                    if (typeMeta == null)
                    {
                        var split = line.Split();
                        var nameSb = new StringBuilder();
                        nameSb.Append(split[0]);

                        foreach (var part in split.Skip(1))
                        {
                            if (string.IsNullOrWhiteSpace(part))
                                break;

                            if (long.TryParse(part.Replace(".", string.Empty).Replace(",", string.Empty).Replace(" ", string.Empty), out var qty))
                            {
                                quantity = qty;
                                break;
                            }

                            nameSb.Append(' ');
                            nameSb.Append(part);
                        }
                        typeName = nameSb.ToString();
                        typeMeta = metaCache.LookupTypeName(typeName);

                        // The quantity already came from the tokens, so the digit-based parse
                        // below is skipped.
                        digitIndex = -1;
                    }

                    //check type name db
                    if (typeMeta == null)
                    {
                        // Last resort is a lookup by name in the business layer; only TypeId is
                        // carried over.
                        var t = await AppState.Get.Business.GetItemType(typeName).ConfigureAwait(false);
                        if (t != null)
                        {
                            typeMeta = new TypeMetaModel()
                            {
                                TypeId = t.TypeId,
                            };
                        }
                    }

                    if (typeMeta == null)
                    {
                        // Continue skips this line; Abort discards everything, and ReprocessItems
                        // then reports no items.
                        var userChoice = app.ShowMessagebox("Unrecognized item name", $"Unable to resolve the type of item with name '{typeName}'.\nPress Continue to ignore the error or Abort to cancel the operation", GalraTecMessageBox.IconType.Warning, DialogResult.Continue, DialogResult.Abort);

                        if (userChoice == DialogResult.Continue)
                        {
                            continue;
                        }
                        else
                        {
                            return null;
                        }
                    }


                    // The entry starts at 0 so repeated lines for one type add up at the end of
                    // the loop.
                    if (!items.ContainsKey(typeMeta.TypeId))
                    {
                        items.Add(typeMeta.TypeId, 0);
                    }

                    var quantityText = digitIndex < 0 ? string.Empty : line.Substring(digitIndex);
                    if (!string.IsNullOrWhiteSpace(quantityText))
                    {
                        // Separators are stripped first, so "1,000" and "1.000" both read as 1000;
                        // if parsing still fails only the leading digits are kept, so
                        // "1,000\t10,000 m3" becomes "1000\t10000m3" and reads 1000.
                        quantityText = quantityText.Replace(".", string.Empty).Replace(",", string.Empty).Replace(" ", string.Empty);
                        if (!long.TryParse(quantityText, out quantity))
                        {
                            var j = 0;
                            for (; j < quantityText.Length; j++)
                            {
                                if (!Char.IsDigit(quantityText[j]))
                                {
                                    break;
                                }
                            }
                            quantityText = quantityText.Substring(0, j);
                        }

                        // An empty leading-digit prefix still fails here, so the user is asked;
                        // Continue counts the line as quantity 1.
                        if (!long.TryParse(quantityText, out quantity))
                        {
                            var userChoice = app.ShowMessagebox("Unrecognized quantity", $"Unable to read quantity for item with name '{typeName}'.\nPress Continue to ignore the error or Abort to cancel the operation", GalraTecMessageBox.IconType.Warning, DialogResult.Continue, DialogResult.Abort);

                            if (userChoice == DialogResult.Continue)
                            {
                                quantity = 1;
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }

                    // A line without any quantity adds 1.
                    items[typeMeta.TypeId] += quantity;
                }
            }
            catch (Exception ex)
            {
                // On an unexpected error the line is logged and shown, and the items parsed before
                // it are still returned.
                var lineContent = lines[i - 1];
                AppState.Get.Logger.Error($"Error parsing item list", ex, new { parsedLineCount = i, itemName = lineContent });
                AppState.Get.App.ShowMessagebox("Error parsing pasted items", $"Error parsing line {i}:\n'{lineContent}'", GalraTecMessageBox.IconType.Error, DialogResult.OK);
            }
            return items;
        }

        /// <summary>
        /// A worker is started only when the previous one has completed, so several signals in a
        /// row share one worker.
        /// </summary>
        internal void SignalMissingReprocessIcon(ReprocessOutputNode node)
        {
            _missingReprocessingIconQueue.Enqueue(node);

            if (_missingReprocessingIconsTask.IsCompleted)
            {
                _missingReprocessingIconsTask = Task.Run(FetchReprocessingIcons);
            }
        }

        /// <summary>
        /// Drains the queue one node at a time; a node whose download returns false keeps its
        /// HasIcon value and is not retried unless signalled again.
        /// </summary>
        private async Task FetchReprocessingIcons()
        {
            var vm = ViewModel;

            while (_missingReprocessingIconQueue.TryDequeue(out var node))
            {
                if (await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false))
                {
                    // The flag is set before the refresh so the view can show the downloaded icon.
                    node.HasIcon = true;

                    vm.RefreshReprocessingNode(node);
                }
            }
        }

        #endregion Public Methods
    }
}
