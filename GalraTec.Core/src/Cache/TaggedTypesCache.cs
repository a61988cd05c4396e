/*
 * Keeps the item types tagged for industry or trading in six tag lists: favourite, never and
 * always, for each of the two areas. The constructor loads all tagged types from the database
 * once, fills in their group and category names, and files each model into a HashSet of ids for
 * quick membership tests and a List of models for display. AddToList and RemoveFromList keep the
 * model's Tags flags, the sets and the lists in step, write the changed models back through
 * UpdateTypeTags and raise ProductsAdded or ProductsRemoved. The never and always tags of one area
 * exclude each other, while favourites combine freely; the market-group overloads flatten a group
 * tree into type ids first.
 */
using GalraTec.Core.Models;
namespace GalraTec.Core.Cache
{
    internal class TaggedTypesCache
    {
        public static TaggedTypesCache Get => s_instance;

        /// <summary>
        /// Field initializers run before the constructor body, so ItemTypeCache is created first.
        /// </summary>
        private readonly ItemTypeCache _metaCache = ItemTypeCache.Get;
        /// <summary>
        /// One model per type id; the lists hold these same instances, which lets List.Remove find
        /// them.
        /// </summary>
        private readonly Dictionary<int, TaggedTypeModel> _taggedTypes;

        #region Indy Lists

        private readonly HashSet<int> _indyFavoriteSet = [];
        private readonly HashSet<int> _indyBlackSet = [];
        private readonly HashSet<int> _indyWhiteSet = [];

        private readonly List<TaggedTypeModel> _indyFavoriteProducts = [];
        private readonly List<TaggedTypeModel> _indyBlackProducts = [];
        private readonly List<TaggedTypeModel> _indyWhiteProducts = [];

        #endregion Indy Lists

        #region Trade Lists

        private readonly HashSet<int> _tradeFavoriteSet = [];
        private readonly HashSet<int> _tradeBlackSet = [];
        private readonly HashSet<int> _tradeWhiteSet = [];

        private readonly List<TaggedTypeModel> _tradeFavoriteProducts = [];
        private readonly List<TaggedTypeModel> _tradeBlackProducts = [];
        private readonly List<TaggedTypeModel> _tradeWhiteProducts = [];

        #endregion Trade List

        private TaggedTypesCache()
        {
            // Loading here means the database and business layer must be ready when Get is first
            // read.
            _taggedTypes = CoreState.Get.DB.GetTaggedItemTypes();
            var business = CoreState.Get.Business;
            foreach (var model in _taggedTypes.Values)
            {
                // A missing GroupId is looked up as group 0.
                var group = business.LookupGroupModel(model.GroupId.GetValueOrDefault());
                model.Group = group.Name;
                model.CategoryId = group.CategoryId;
                model.Category = group.Category.Name;

                // The checks are independent, so a model with several flags is filed in each
                // matching set and list.
                if (model.Tags.HasFlag(ItemTypeTags.Industry_Favorite))
                {
                    _indyFavoriteSet.Add(model.TypeId);
                    _indyFavoriteProducts.Add(model);
                }
                if (model.Tags.HasFlag(ItemTypeTags.Industry_NeverBuild))
                {
                    _indyBlackSet.Add(model.TypeId);
                    _indyBlackProducts.Add(model);
                }
                if (model.Tags.HasFlag(ItemTypeTags.Industry_AlwaysBuild))
                {
                    _indyWhiteSet.Add(model.TypeId);
                    _indyWhiteProducts.Add(model);
                }
                if (model.Tags.HasFlag(ItemTypeTags.Trade_Favorite))
                {
                    _tradeFavoriteSet.Add(model.TypeId);
                    _tradeFavoriteProducts.Add(model);
                }
                if (model.Tags.HasFlag(ItemTypeTags.Trade_NeverTrade))
                {
                    _tradeBlackSet.Add(model.TypeId);
                    _tradeBlackProducts.Add(model);
                }
                if (model.Tags.HasFlag(ItemTypeTags.Trade_AlwaysTrade))
                {
                    _tradeWhiteSet.Add(model.TypeId);
                    _tradeWhiteProducts.Add(model);
                }
            }
        }


        #region Sets

        /// <summary>
        /// Read-only views of the live sets, so callers see later adds and removes without
        /// refetching.
        /// </summary>
        internal IReadOnlySet<int> IndyFavoriteSet => _indyFavoriteSet;
        internal IReadOnlySet<int> IndyBlackSet => _indyBlackSet;
        internal IReadOnlySet<int> IndyWhiteSet => _indyWhiteSet;

        /// <summary>
        /// The live lists are returned directly, not copies; changes made through AddToList or
        /// RemoveFromList show up in them.
        /// </summary>
        internal List<TaggedTypeModel> IndyFavoriteProducts => _indyFavoriteProducts;
        internal List<TaggedTypeModel> IndyBlackProducts => _indyBlackProducts;
        internal List<TaggedTypeModel> IndyWhiteProducts => _indyWhiteProducts;

        internal IReadOnlySet<int> TradeFavoriteSet => _tradeFavoriteSet;
        internal IReadOnlySet<int> TradeBlackSet => _tradeBlackSet;
        internal IReadOnlySet<int> TradeWhiteSet => _tradeWhiteSet;

        internal List<TaggedTypeModel> TradeFavoriteProducts => _tradeFavoriteProducts;
        internal List<TaggedTypeModel> TradeBlackProducts => _tradeBlackProducts;
        internal List<TaggedTypeModel> TradeWhiteProducts => _tradeWhiteProducts;

        /// <summary>
        /// Both events pass the tag that changed and the models affected by one call.
        /// </summary>
        public event System.Action<ItemTypeTags, List<TaggedTypeModel>>? ProductsAdded;
        public event System.Action<ItemTypeTags, List<TaggedTypeModel>>? ProductsRemoved;

        internal List<TaggedTypeModel> AddToList(ItemTypeTags tag, int typeId)
        {
            return AddToList(tag, [typeId]);
        }

        internal List<TaggedTypeModel> AddToList(ItemTypeTags tag, ICollection<int> products)
        {
            // Only a single one of the six tags is accepted; None or a combination of flags throws
            // here, before anything is changed.
            var tagSet = tag switch
            {
                ItemTypeTags.Industry_Favorite => _indyFavoriteSet,
                ItemTypeTags.Industry_NeverBuild => _indyBlackSet,
                ItemTypeTags.Industry_AlwaysBuild => _indyWhiteSet,
                ItemTypeTags.Trade_Favorite => _tradeFavoriteSet,
                ItemTypeTags.Trade_NeverTrade => _tradeBlackSet,
                ItemTypeTags.Trade_AlwaysTrade => _tradeWhiteSet,
                _ => throw new ArgumentOutOfRangeException(nameof(tag)),
            };

            var tagList = tag switch
            {
                ItemTypeTags.Industry_Favorite => _indyFavoriteProducts,
                ItemTypeTags.Industry_NeverBuild => _indyBlackProducts,
                ItemTypeTags.Industry_AlwaysBuild => _indyWhiteProducts,
                ItemTypeTags.Trade_Favorite => _tradeFavoriteProducts,
                ItemTypeTags.Trade_NeverTrade => _tradeBlackProducts,
                ItemTypeTags.Trade_AlwaysTrade => _tradeWhiteProducts,
                _ => throw new ArgumentOutOfRangeException(nameof(tag)),
            };

            // Favourites have no opposite, so their opposite tag is None and the opposite set and
            // list stay null.
            var oppositeTag = tag switch
            {
                ItemTypeTags.Industry_NeverBuild => ItemTypeTags.Industry_AlwaysBuild,
                ItemTypeTags.Industry_AlwaysBuild => ItemTypeTags.Industry_NeverBuild,
                ItemTypeTags.Trade_AlwaysTrade => ItemTypeTags.Trade_NeverTrade,
                ItemTypeTags.Trade_NeverTrade => ItemTypeTags.Trade_AlwaysTrade,
                _ => ItemTypeTags.None,
            };
            HashSet<int>? oppositeSet = tag switch
            {
                ItemTypeTags.Industry_NeverBuild => _indyWhiteSet,
                ItemTypeTags.Industry_AlwaysBuild => _indyBlackSet,
                ItemTypeTags.Trade_AlwaysTrade => _tradeBlackSet,
                ItemTypeTags.Trade_NeverTrade => _tradeWhiteSet,
                _ => null,
            };
            // Built from the same cases as oppositeSet, so it is non-null whenever that set is,
            // which the ! below relies on.
            List<TaggedTypeModel>? oppositeList = tag switch
            {
                ItemTypeTags.Industry_NeverBuild => _indyWhiteProducts,
                ItemTypeTags.Industry_AlwaysBuild => _indyBlackProducts,
                ItemTypeTags.Trade_AlwaysTrade => _tradeBlackProducts,
                ItemTypeTags.Trade_NeverTrade => _tradeWhiteProducts,
                _ => null,
            };
            var changed = new List<TaggedTypeModel>();
            foreach (var product in products)
            {
                // Types already carrying the tag are skipped, so they are neither written back nor
                // reported.
                if (tagSet.Contains(product))
                {
                    continue; // Already added
                }
                // Creates and keeps a model for a type never tagged before; if its metadata is
                // missing this throws, leaving earlier items of the batch changed in memory
                // without the write or events.
                var item = GetTaggedType(product);
                item.Tags |= tag;
                tagSet.Add(product);
                tagList.Add(item);
                changed.Add(item);
                // Example: adding Industry_AlwaysBuild to a type in the never-build set sets the
                // AlwaysBuild flag, then clears NeverBuild and takes the type out of that set and
                // list.
                if (oppositeSet is not null && oppositeSet.Contains(product))
                {
                    item.Tags &= ~oppositeTag;
                    oppositeSet.Remove(product);
                    oppositeList!.Remove(item);
                }
            }
            // The write and the events run even when nothing changed, with an empty list.
            CoreState.Get.DB.UpdateTypeTags(changed);
            ProductsAdded?.Invoke(tag, changed);
            if (oppositeTag != ItemTypeTags.None)
            {
                // The opposite-tag event carries the same changed list, including items that were
                // not in the opposite list.
                ProductsRemoved?.Invoke(oppositeTag, changed);
            }
            return changed;
        }

        internal List<TaggedTypeModel> RemoveFromList(ItemTypeTags tag, int typeId)
        {
            return RemoveFromList(tag, [typeId]);
        }

        internal List<TaggedTypeModel> RemoveFromList(ItemTypeTags tag, ICollection<int> products)
        {
            var tagSet = tag switch
            {
                ItemTypeTags.Industry_Favorite => _indyFavoriteSet,
                ItemTypeTags.Industry_NeverBuild => _indyBlackSet,
                ItemTypeTags.Industry_AlwaysBuild => _indyWhiteSet,
                ItemTypeTags.Trade_Favorite => _tradeFavoriteSet,
                ItemTypeTags.Trade_NeverTrade => _tradeBlackSet,
                ItemTypeTags.Trade_AlwaysTrade => _tradeWhiteSet,
                _ => throw new ArgumentOutOfRangeException(nameof(tag)),
            };

            var tagList = tag switch
            {
                ItemTypeTags.Industry_Favorite => _indyFavoriteProducts,
                ItemTypeTags.Industry_NeverBuild => _indyBlackProducts,
                ItemTypeTags.Industry_AlwaysBuild => _indyWhiteProducts,
                ItemTypeTags.Trade_Favorite => _tradeFavoriteProducts,
                ItemTypeTags.Trade_NeverTrade => _tradeBlackProducts,
                ItemTypeTags.Trade_AlwaysTrade => _tradeWhiteProducts,
                _ => throw new ArgumentOutOfRangeException(nameof(tag)),
            };

            var changed = new List<TaggedTypeModel>();
            foreach (var product in products)
            {
                // Ids without the tag are skipped, so only actual removals are written and
                // reported.
                if (!tagSet.Contains(product))
                {
                    continue; // Wasn't in the list
                }
                var item = GetTaggedType(product);
                // The model stays in _taggedTypes with its remaining flags, so a later add reuses
                // it.
                item.Tags &= ~tag;
                tagSet.Remove(product);
                tagList.Remove(item);
                changed.Add(item);
            }
            CoreState.Get.DB.UpdateTypeTags(changed);
            ProductsRemoved?.Invoke(tag, changed);
            return changed;
        }

        private TaggedTypeModel GetTaggedType(int typeId)
        {
            if (!_taggedTypes.TryGetValue(typeId, out TaggedTypeModel? type))
            {
                // Types absent from the item metadata cannot be tagged; the exception ends the
                // whole batch.
                var meta = _metaCache.GetItemType(typeId) ?? throw new Exception($"meta data for type ({typeId}) not found");
                var group = CoreState.Get.Business.LookupGroupModel(meta.GroupId);
                // A new model starts with no tags; the caller sets the flag right after.
                type = new TaggedTypeModel
                {
                    TypeId = typeId,
                    Name = meta.Name,
                    Group = group.Name,
                    Category = group.Category.Name,
                    MetaGroup = meta.MetaGroup,
                    MarketGroupId = meta.MarketGroupId
                };
                _taggedTypes.Add(typeId, type);
            }

            return type;
        }

        #endregion Sets

        #region MarketGroupModels

        internal List<TaggedTypeModel> AddToList(ItemTypeTags tag, MarketGroupModel model)
        {
            var products = new HashSet<int>();
            CollectProducts(model, products);
            return AddToList(tag, products);
        }

        internal List<TaggedTypeModel> RemoveFromList(ItemTypeTags tag, MarketGroupModel model)
        {
            var products = new HashSet<int>();
            CollectProducts(model, products);
            return RemoveFromList(tag, products);
        }

        /// <summary>
        /// Walks the tree depth-first: every node with a positive TypeId adds that id, children are
        /// visited whatever the node's own id, and the HashSet drops duplicates. Example: a group
        /// with TypeId 0 and children 10 and 11 yields {10, 11}.
        /// </summary>
        static private void CollectProducts(MarketGroupModel model, HashSet<int> products)
        {
            if (model.TypeId > 0)
            {
                products.Add(model.TypeId);
            }
            if (model.Children is not null)
            {
                foreach (var child in model.Children)
                {
                    CollectProducts(child, products);
                }
            }
        }

        #endregion MarketGroupModels
        /// <summary>
        /// Built on first access to the class, which runs the constructor's database load.
        /// </summary>
        private readonly static TaggedTypesCache s_instance = new();
    }
}
