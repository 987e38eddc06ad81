using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace BradaVan.Global.Extensibility {
    /// <summary>
    /// Descriptive class for resolving extensions
    /// </summary>
    /// <typeparam name="TExtensionType">The type of '<see cref="IExtension"/>' to use for resolving extensions</typeparam>
    public static class ExtensionResolver<TExtensionType> where TExtensionType : class {
        #region Cached Functions
        /// <summary>
        /// Caches the compiled function that builds the extensions using expression trees
        /// </summary>
        private static Func<Lazy<TExtensionType, IExtensionMetadata>[]> getExportsFunc = null;
        #endregion
        #region Constants
        /// <summary>
        /// Defaults for metadata members an export may omit. Existing values are never overwritten.
        /// The same dictionary also serves as the whole metadata when neither view can be built.
        /// </summary>
        private static readonly Dictionary<string, object> defaultMetadata = new Dictionary<string, object>() {
            { "Priority", 0},
            { "Key", null},
            { "Id", 0 },
        };
        #endregion
        #region Member Variables
        /// <summary>
        /// Caches the keys created by executing this function
        /// </summary>
        private static string[] keys = null;
        #endregion
        #region Internal Functions
        /// <summary>
        /// Gets all the extensions internally as a <see cref="Lazy{TExtensionType, TMetadata}"/> collection
        /// </summary>
        /// <returns></returns>
        private static IEnumerable<Lazy<TExtensionType, IExtensionMetadata>> GetAllInternal() {
            // The function is built once per closed generic type. Exports are discovered on the
            // first call only, so parts added to the container later never appear here.
            if(getExportsFunc==null) {
                // ZeroOrMore means a contract with no exports gives an empty array rather than a
                // cardinality error. CreationPolicy.Any accepts both shared and non-shared parts.
                var exportDefinition = new ContractBasedImportDefinition(AttributedModelServices.GetContractName(typeof(TExtensionType)), AttributedModelServices.GetTypeIdentity(typeof(TExtensionType)), null, ImportCardinality.ZeroOrMore, false, true, CreationPolicy.Any);
                var exports = ExtensionResolver.Container.GetExports(exportDefinition).ToArray();

                var returnType = typeof(Lazy<TExtensionType, IExtensionMetadata>[]);
                var lazyType = typeof(Lazy<TExtensionType, IExtensionMetadata>);
                // Lazy<T, TMetadata> takes a value factory plus a metadata object; this is the
                // overload the generated code calls.
                var lazyCtor = lazyType.GetConstructor(new Type[] { typeof(Func<TExtensionType>), typeof(IExtensionMetadata) });
                if(lazyCtor == null) {
                    throw new NullReferenceException("Could not find appropriate constructor for element type");
                }

                List<Expression> expressions = new List<Expression>();
                var lazyResults = Expression.Variable(returnType, "extensions");
                // The array length is fixed at the export count seen at build time; zero exports
                // give an empty array.
                var assignToExtensions = Expression.NewArrayBounds(lazyType, Expression.Constant(exports.Length));
                expressions.Add(Expression.Assign(lazyResults, assignToExtensions));

                for(int i = 0; i < exports.Length; ++i) {
                    var export = exports[i];

                    // Metadata is copied so defaults can be added without touching the export's
                    // own dictionary.
                    var metaData = export.Metadata.ToDictionary(x => x.Key, x => x.Value);

                    // Only missing keys are filled, so an extension that sets Priority 5 keeps 5.
                    foreach(var key in defaultMetadata.Keys) {
                        if(!metaData.ContainsKey(key)) {
                            metaData.Add(key, defaultMetadata[key]);
                        }
                    }

                    var metaDataView = AttributedModelServices.GetMetadataView<IExtensionMetadata>(metaData);
                    if(metaDataView == null) {
                        // When the typed view is unavailable, the raw view is tried and converted.
                        var metaDataViewRaw = AttributedModelServices.GetMetadataView<IExtensionMetadataRaw>(metaData);
                        if(metaDataViewRaw != null) {
                            metaDataView = ExtensionMetadataResolver.Process(metaDataViewRaw);
                        }
                        else {
                            // Last resort: the extension gets Priority 0, a null Key and Id 0, and
                            // its own metadata is ignored.
                            metaDataView = AttributedModelServices.GetMetadataView<IExtensionMetadata>(defaultMetadata);
                        }
                    }

                    // Anything other than an explicit NonShared, including Any or no policy at
                    // all, is treated as shared.
                    CreationPolicy creationPolicy = CreationPolicy.Shared;

                    if(metaData.TryGetValue(CompositionConstants.PartCreationPolicyMetadataName, out var policyValue)) {
                        // The cast unboxes, so the stored value must be a boxed CreationPolicy.
                        if((CreationPolicy)policyValue == CreationPolicy.NonShared) {
                            creationPolicy = CreationPolicy.NonShared;
                        }
                    }

                    var elementAt = Expression.ArrayAccess(lazyResults, Expression.Constant(i));

                    if(creationPolicy == CreationPolicy.NonShared) {
                        // Each read of Value asks the container for the same export again, so
                        // every instance is created and composed by the container.
                        var definition = export.Definition;
                        var factory = new Func<TExtensionType>(() => (TExtensionType)ExtensionResolver.Container.GetExports(exportDefinition).First(x => x.Definition == definition).Value);

                        expressions.Add(Expression.Assign(elementAt, Expression.New(lazyCtor, Expression.Constant(factory), Expression.Constant(metaDataView))));
                    }
                    else {
                        // A shared part is created once, captured, and returned to every caller.
                        var value = export.Value;
                        if(typeof(TExtensionType).IsSubclassOf(typeof(MulticastDelegate))) {
                            // MEF exports methods as ExportedDelegate, which must be turned into
                            // the requested delegate type before the cast below.
                            value = ((ExportedDelegate)value).CreateDelegate(typeof(TExtensionType));
                        }
                        var returnAction = new Func<TExtensionType>(()=> { return (TExtensionType)value; });

                        expressions.Add(Expression.Assign(elementAt, Expression.New(lazyCtor, Expression.Constant(returnAction), Expression.Constant(metaDataView))));
                    }
                }

                // The return jumps to this label with the array; the label's null default is never
                // reached.
                var block = Expression.Label(returnType);
                expressions.Add(Expression.Return(block, lazyResults));
                expressions.Add(Expression.Label(block, Expression.Constant(null, returnType)));

                // Each invocation builds a new array of new Lazy objects, while metadata views and
                // shared instances are reused.
                getExportsFunc = Expression.Lambda<Func<Lazy<TExtensionType, IExtensionMetadata>[]>>(Expression.Block(returnType, new[] { lazyResults }, expressions)).Compile();
            }

            return getExportsFunc();
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// The keys created by the '<see cref="IExtensionMetadata"/>' for all the extensions
        /// </summary>
        /// <remarks>These are cached to improve access</remarks>
        /// <returns>An enumerable that enumerates the keys provided by the extensions</returns>
        public static IEnumerable<string> GetKeys() {
            // Cached apart from the extensions. Contains a null for every extension without a Key,
            // and repeats duplicates.
            return keys ?? (keys = GetAllInternal().Select(x => x.Metadata.Key).ToArray());
        }

        /// <summary>
        /// Gets all extensions (and associated metadata) that match the specified extension type in no particular order
        /// </summary>
        /// <returns>An enumerable that enumerates all extensions which match the type</returns>
        public static IEnumerable<TExtensionType> GetAll() {
            return GetAll(x => true);
        }

        /// <summary>
        /// Gets all extensions (and associated metadata) that match the specified extension type and metadata in no particular order
        /// </summary>
        /// <param name="selector">The selector used to filter the extensions</param>
        /// <returns>An enumerable that enumerates all extensions which match the type and selector</returns>
        public static IEnumerable<TExtensionType> GetAll(Func<IExtensionMetadata, bool> selector) {
            // Evaluated lazily; every enumeration rebuilds the array, so non-shared extensions are
            // new instances each time.
            return GetAllInternal().Where(e => selector(e.Metadata)).Select(e => e.Value);
        }

        /// <summary>
        /// Gets all extensions (and associated metadata) which match the specified extension type sorted by the '<see cref="IExtensionMetadata.Priority"/>' property from lowest to highest
        /// </summary>
        /// <returns>An enumerable that enumerates all extensions sorted by priority</returns>
        public static IEnumerable<TExtensionType> GetAllInAscendingPriority() {
            return GetAllInAscendingPriority(x => true);
        }

        /// <summary>
        /// Gets all extensions (and associated metadata) which match the specified extension type and metadata sorted by the '<see cref="IExtensionMetadata.Priority"/>' property from lowest to highest
        /// </summary>
        /// <param name="selector">The selector used to filter the extensions</param>
        /// <returns>An enumerable that enumerates all extensions sorted by priority</returns>
        public static IEnumerable<TExtensionType> GetAllInAscendingPriority(Func<IExtensionMetadata, bool> selector) {
            // OrderBy is stable, so equal priorities keep discovery order.
            return GetAllInternal().Where(e => selector(e.Metadata)).OrderBy(e => e.Metadata.Priority).Select(e => e.Value);
        }

        /// <summary>
        /// Gets all extensions (and associated metadata) which match the specified extension type sorted by the '<see cref="IExtensionMetadata.Priority"/>' property from highest to lowest
        /// </summary>
        /// <returns>An enumerable that enumerates all extensions sorted by priority</returns>
        public static IEnumerable<TExtensionType> GetAllInDescendingPriority() {
            return GetAllInDescendingPriority(x => true);
        }

        /// <summary>
        /// Gets all extensions (and associated metadata) which match the specified extension type and metadata sorted by the '<see cref="IExtensionMetadata.Priority"/>' property from highest to lowest
        /// </summary>
        /// <param name="selector">The selector used to filter the extensions</param>
        /// <returns>An enumerable that enumerates all extensions sorted by priority</returns>
        public static IEnumerable<TExtensionType> GetAllInDescendingPriority(Func<IExtensionMetadata, bool> selector) {
            return GetAllInternal().Where(e => selector(e.Metadata)).OrderByDescending(e => e.Metadata.Priority).Select(e => e.Value);
        }

        /// <summary>
        /// Gets a single extension that matches the '<see cref="IExtensionMetadata.Key"/>' property and matches the specified type
        /// </summary>
        /// <param name="key">The key to filter the extensions by</param>
        /// <returns>A singular extension which matches the key or null</returns>
        public static TExtensionType GetByKey(string key) {
            // Comparison ignores case. A null key matches every extension without a Key, and the
            // first match wins.
            return GetAllInternal().Where(e => string.Equals(e.Metadata.Key, key, StringComparison.InvariantCultureIgnoreCase)).Select(e => e.Value).FirstOrDefault();
        }

        /// <summary>
        /// Gets a single extension that matches the '<see cref="IExtensionMetadata.Id"/>' property and matches the specified type
        /// </summary>
        /// <param name="id">The id to filter the extensions by</param>
        /// <returns>A singular extension which matches the id or null</returns>
        public static TExtensionType GetById(int id) {
            // Id 0 also matches every extension that did not declare an Id.
            return GetAllInternal().Where(e => e.Metadata.Id==id).Select(e => e.Value).FirstOrDefault();
        }

        /// <summary>
        /// Gets a '<see cref="ILookup{TKey, TExtension}"/>' which uses the specified selector to determine the keys of the lookup
        /// </summary>
        /// <typeparam name="TKey">The key type of the lookup</typeparam>
        /// <param name="keySelector">A function that extracts the keys from an extension's metadata</param>
        /// <returns>A '<see cref="IEnumerable{IGrouping{TKey, TExtension}}"/>' where the keys are acquired by calling the keySelector</returns>
        public static ILookup<TKey, TExtensionType> GetLookup<TKey>(Func<IExtensionMetadata, TKey> keySelector) {
            // ToLookup runs at once and reads every Value, creating all matching extensions
            // immediately.
            return GetAllInternal().ToLookup(k => keySelector(k.Metadata), v=>v.Value);
        }
        #endregion
    }
}
