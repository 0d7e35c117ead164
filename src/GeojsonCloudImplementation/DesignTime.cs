/*
 * Turns the blob listing of a storage container into provided types for an F# type provider.
 * BuildBlobTypes reads one level under a prefix and passes each entry to BlobItemMapper, which
 * calls BuildBlobTypes again for each sub-prefix. Each folder therefore becomes a nested type, and
 * each blob becomes a type with static properties and a download method. The runtime body of each
 * member comes from a quote class: an FSharpFunc that splices captured values into a serialized
 * quotation, such as the connection string, the literal container name "control", a full blob name
 * or a prefix. Small getter closures give the finished members to AddMemberDelayed and
 * AddMembersDelayed. RootDefinitionsGetter starts the walk with an empty prefix and depth 0; at
 * that depth the built types are attached to the root type instead of being returned.
 */
namespace GeojsonCloudImplementation {
  using global::System;
  using Microsoft.FSharp.Core;
  
  internal static partial class DesignTime {
    /// <summary>
    /// Builds the types for one level under prefix. The listing is read to the end before mapping,
    /// and the mapper recurses into sub-prefixes while mapping, so one call at depth 0 lists the
    /// whole hierarchy right away, not when members are first requested. What comes back depends on
    /// deep. At 0 the types are attached to t and an empty list is returned. Above 0 the types are
    /// wrapped in a single folder type, which is returned for the caller to place. Only
    /// listingClient is used for the listing here; containerClient is handed on to the mapper.
    /// </summary>
    internal static Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> BuildBlobTypes(GeojsonCloudImplementation.GeojsonCloudProvider @this, ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition t, string connectionString, string containerName, Azure.Storage.Blobs.BlobContainerClient containerClient, Azure.Storage.Blobs.BlobContainerClient listingClient, string prefix, int deep) {
      // Listing asks for metadata and only the current blobs, so deleted blobs, versions,
      // snapshots and uncommitted uploads get no type.
      Azure.Storage.Blobs.Models.BlobTraits traits = Azure.Storage.Blobs.Models.BlobTraits.Metadata;
      Azure.Storage.Blobs.Models.BlobStates states = Azure.Storage.Blobs.Models.BlobStates.None;
      // With "/" as the delimiter, each call sees only the direct children of prefix.
      // Deeper levels come back as prefix items, which BlobItemMapper turns into recursive calls.
      string delimiter = "/";
      // F# list form of the listing, needed by ListModule.Map and by the Length check further
      // down.
      Microsoft.FSharp.Collections.FSharpList<Azure.Storage.Blobs.Models.BlobHierarchyItem> items;
      System.Collections.Generic.List<Azure.Storage.Blobs.Models.BlobHierarchyItem> itemList;
      System.Threading.CancellationToken cancellation;
      // A default token, so the listing cannot be cancelled from here.
      cancellation = new System.Threading.CancellationToken();
      // ToList pulls every page of the listing now, so a storage error during listing is raised
      // from this call rather than later.
      itemList = System.Linq.Enumerable.ToList<Azure.Storage.Blobs.Models.BlobHierarchyItem>(listingClient.GetBlobsByHierarchy(traits, states, delimiter, prefix, cancellation));
      items = Microsoft.FSharp.Collections.SeqModule.ToList<Azure.Storage.Blobs.Models.BlobHierarchyItem>(itemList);
      // Each entry maps to a list. A blob gives its one type, and a sub-prefix gives the one
      // folder type its recursive call returns, since calls with deep above 0 return exactly one
      // element or throw. Collect with the identity function joins those lists in listing order,
      // so entries "a/" then "x.geojson" give [folder type for a, type for x].
      Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> types = Microsoft.FSharp.Collections.ListModule.Collect<Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>, ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>(ProviderListIdentity.Identity, Microsoft.FSharp.Collections.ListModule.Map<Azure.Storage.Blobs.Models.BlobHierarchyItem, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>>(new BlobItemMapper(@this, t, connectionString, containerName, containerClient, deep, @this, connectionString, containerName), items));
      // deep is 0 only for the call from RootDefinitionsGetter; each step into a prefix adds one.
      var isRoot = (deep == 0);
      if (isRoot) {
        // The types are already built here; the delayed getter only hands the same list over when
        // the root's members are first requested.
        t.AddMembersDelayed<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>(new DefinitionListGetter(types));
        // The root's children now hang off t, so the caller gets nothing to place itself.
        return Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>.Empty;
      }
      else {
        string folderName;
        // A prefix such as "a/b/" splits into "a", "b" and "". Filtering removes every empty part,
        // leaving "a" and "b"; parts from leading or doubled slashes are removed the same way.
        string[] segments = Microsoft.FSharp.Collections.ArrayModule.Filter<string>(NonEmptyFilter.NonEmpty, prefix.Split('/'));
        // These branches give the errors of taking the last element of an array. A prefix made
        // only of slashes leaves no segments and raises ArgumentException for parameter "array".
        if (segments == null) {
          throw new System.ArgumentNullException("array");
        }
        else if ((segments.Length == 0)) {
          throw (new System.ArgumentException(Microsoft.FSharp.Core.LanguagePrimitives.ErrorStrings.InputArrayEmptyString, "array"));
        }
        else {
          // Only the last segment names the folder, so for prefix "a/b/" the type is named from
          // "b" after toPascal.
          string lastSegment = (segments[(segments.Length - 1)]);
          folderName = @this.toPascal(lastSegment);
          // ".geojson" is removed from the pascal-cased name, so a folder segment containing that
          // text loses it too. Object is given as the base type.
          ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition folderType = (new ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition(@this.thisAssembly, @this.namespaceName, folderName.Replace(".geojson", ""), FSharpOption<System.Type>.Some(typeof(object)), FSharpOption<bool>.Some(true), null, null, null, null, null));
          // The child types become nested types of this folder, not siblings of it in the
          // namespace.
          folderType.AddMembersDelayed<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>(new MembersListGetter(types));
          // When nothing is listed under this prefix, the folder type gets no NrOfItems property
          // and no download method, only its (empty) nested types.
          if (items.Length > 0) {
            // Static method "download" returning string, with one string parameter "filepath"
            // whose optional value is "geojson". Its body comes from PrefixedDownloadQuote, which
            // splices this folder's prefix along with the connection string.
            ProviderImplementation.ProvidedTypes.ProvidedMethod methDownload = (new ProviderImplementation.ProvidedTypes.ProvidedMethod("download", Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedParameter>.Cons(new ProviderImplementation.ProvidedTypes.ProvidedParameter("filepath", typeof(string), FSharpOption<bool>.Some(false), FSharpOption<object>.Some("geojson")), Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedParameter>.Empty), typeof(string), FSharpOption<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr>>.Some(new PrefixedDownloadQuote(connectionString, prefix, connectionString, containerName, prefix)), FSharpOption<bool>.Some(true)));
            // Static int property whose getter body is built by NrOfItemsQuote from the connection
            // string and this folder's prefix.
            ProviderImplementation.ProvidedTypes.ProvidedProperty propCount = (new ProviderImplementation.ProvidedTypes.ProvidedProperty("NrOfItems", typeof(int), FSharpOption<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr>>.Some(new NrOfItemsQuote(connectionString, prefix, connectionString, prefix)), null, FSharpOption<bool>.Some(true), null));
            // The property and method are already built; each delayed getter just returns the
            // instance captured here.
            folderType.AddMemberDelayed<ProviderImplementation.ProvidedTypes.ProvidedProperty>(new NrOfItemsPropertyGetter(propCount));
            folderType.AddMemberDelayed<ProviderImplementation.ProvidedTypes.ProvidedMethod>(new DownloadMemberGetter(methDownload));
          }
          // A one-element list, so the Collect in the caller's BuildBlobTypes puts this folder
          // where the prefix entry stood.
          return Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>.Cons(folderType, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>.Empty);
        }
      }
    }

    /// <summary>
    /// Builds the body of a member with one argument. The argument expression, the connection
    /// string and the literal "control" are spliced into the serialized quotation. The
    /// ContainerName field is stored but not read by Invoke.
    /// </summary>
    [System.Serializable]
    internal sealed class ContainerDownloadQuote : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr> {
      public string connectionString;
      public string ContainerName;
      internal ContainerDownloadQuote(string connectionString, string containerName) {
        this.connectionString = connectionString;
        this.ContainerName = containerName;
      }
      public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args) {
        // True only for a list of exactly one element. The empty list has a null TailOrNull; a
        // one-element list's tail is the empty list, whose TailOrNull is null. For a static method
        // the list holds just its parameters, so this matches a single argument.
        if (args.TailOrNull != null && args.TailOrNull.TailOrNull == null) {
          Microsoft.FSharp.Quotations.FSharpExpr path = args.HeadOrDefault;
          // The serialized bytes refer to the referenced types and the spliced expressions by
          // position. Reordering either array would change which type or value each part of the
          // quotation gets. Named values keep the names "connectionString" and "cn" in the
          // quotation.
          return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DesignTime), new System.Type[] {typeof(string), typeof(MyRuntime.Storage.DownloadContent), typeof(System.Tuple<,>), typeof(System.Tuple<,,,,>), typeof(int)}, new System.Type[] {}, new Microsoft.FSharp.Quotations.FSharpExpr[] {path, Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(connectionString, "connectionString"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>("control", "cn")}, new byte[] {1, 1, 48, 1, 0, 1, 4, 112, 97, 116, 104, 1, 1, 49, 1, 17, 68, 111, 119, 110, 108, 111, 97, 100, 67, 111, 110, 116, 97, 105, 110, 101, 114, 1, 1, 50, 1, 1, 51, 1, 1, 52, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 68, 58, 92, 99, 111, 100, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 92, 115, 114, 99, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 46, 102, 115, 0, 129, 2, 5, 0, 35, 0, 1, 3, 1, 2, 0, 1, 0, 0, 1, 2, 2, 1, 2, 0, 1, 0, 0, 0, 31, 3, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 0, 1, 0, 1, 1, 2, 0, 1, 0, 1, 1, 2, 0, 1, 0, 0, 1, 2, 0, 1, 0, 4, 0, 0, 1, 3, 1, 2, 0, 1, 0, 1, 1, 3, 1, 2, 0, 1, 0, 2, 1, 1, 0, 1, 0, 12, 1, 1, 1, 2, 0, 1, 0, 0, 0, 0, 0, 1, 0, 8, 1, 1, 2, 5, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 6, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 0, 0, 0, 1, 0, 12, 8, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 6, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 12, 9, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 20, 50, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 33, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 50, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 37, 1, 1, 2, 7, 1, 0, 0, 0, 0, 0, 0});
        }
        // Any argument count other than one ends here with an exception.
        throw new System.Exception("never");
      }
    }

    /// <summary>
    /// Builds a body that uses none of its arguments. It splices the connection string and the
    /// literal "control" as "cn" into the serialized quotation. ContainerName is stored but not
    /// read by Invoke.
    /// </summary>
    [System.Serializable]
    internal sealed class LengthQuote : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr> {
      public string connectionString;
      public string ContainerName;
      internal LengthQuote(string connectionString, string containerName) {
        this.connectionString = connectionString;
        this.ContainerName = containerName;
      }
      public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args) {
        return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DesignTime), new System.Type[] {typeof(MyRuntime.Storage.DownloadContent), typeof(string), typeof(int), typeof(System.Tuple<,>), typeof(System.Tuple<,,,,>)}, new System.Type[] {}, new Microsoft.FSharp.Quotations.FSharpExpr[] {Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(connectionString, "connectionString"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>("control", "cn")}, new byte[] {1, 1, 48, 1, 0, 1, 1, 49, 1, 1, 50, 1, 6, 76, 101, 110, 103, 116, 104, 1, 1, 51, 1, 1, 52, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 68, 58, 92, 99, 111, 100, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 92, 115, 114, 99, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 46, 102, 115, 0, 128, 228, 5, 0, 31, 0, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 0, 1, 2, 3, 1, 0, 4, 0, 0, 1, 3, 1, 2, 2, 1, 0, 0, 1, 3, 1, 2, 2, 1, 0, 1, 1, 0, 12, 1, 1, 1, 2, 2, 1, 0, 0, 0, 0, 1, 0, 8, 1, 1, 2, 5, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 6, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 0, 0, 0, 1, 0, 12, 7, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 6, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 12, 8, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 20, 64, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 28, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 64, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 82, 1, 1, 2, 3, 1, 0, 0, 0, 0, 0, 0});
      }
    }

    /// <summary>
    /// Returns the same captured property on every call, in the shape AddMemberDelayed takes: a
    /// function from unit to a single member.
    /// </summary>
    [System.Serializable]
    internal sealed class CountPropertyGetter : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, ProviderImplementation.ProvidedTypes.ProvidedProperty> {
      public ProviderImplementation.ProvidedTypes.ProvidedProperty propCount;
      internal CountPropertyGetter(ProviderImplementation.ProvidedTypes.ProvidedProperty propCount) {
        this.propCount = propCount;
      }
      public override ProviderImplementation.ProvidedTypes.ProvidedProperty Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
        return propCount;
      }
    }

    /// <summary>
    /// Returns the same captured method on every call, in the shape AddMemberDelayed takes for one
    /// member.
    /// </summary>
    [System.Serializable]
    internal sealed class DownloadMethodGetter : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, ProviderImplementation.ProvidedTypes.ProvidedMethod> {
      public ProviderImplementation.ProvidedTypes.ProvidedMethod methDownload;
      internal DownloadMethodGetter(ProviderImplementation.ProvidedTypes.ProvidedMethod methDownload) {
        this.methDownload = methDownload;
      }
      public override ProviderImplementation.ProvidedTypes.ProvidedMethod Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
        return methDownload;
      }
    }

    /// <summary>
    /// Identity on lists of provided types. BuildBlobTypes passes it to ListModule.Collect so that
    /// the lists already produced by Map are joined end to end without further change.
    /// </summary>
    [System.Serializable]
    internal sealed class ProviderListIdentity : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>> {
      internal ProviderListIdentity() {
      }
      public override Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> Invoke(Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> x) {
        return x;
      }
      /// <summary>
      /// One shared instance, reused by every BuildBlobTypes call at every depth.
      /// </summary>
      internal static readonly ProviderListIdentity Identity = new ProviderListIdentity();
    }

    /// <summary>
    /// Getter body for a blob type's Name property. The only spliced value is the captured file
    /// name, so args are not read.
    /// </summary>
    [System.Serializable]
    internal sealed class FilenameQuote : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr> {
      /// <summary>
      /// The toPascal result of the blob's last path part, with ".geojson" not removed.
      /// </summary>
      public string filename;
      internal FilenameQuote(string filename) {
        this.filename = filename;
      }
      public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args) {
        return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DesignTime), new System.Type[] {typeof(string), typeof(System.Tuple<,>), typeof(System.Tuple<,,,,>), typeof(int)}, new System.Type[] {}, new Microsoft.FSharp.Quotations.FSharpExpr[] {Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(filename, "filename")}, new byte[] {1, 1, 48, 1, 0, 1, 1, 49, 1, 1, 50, 1, 1, 51, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 68, 58, 92, 99, 111, 100, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 92, 115, 114, 99, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 46, 102, 115, 0, 128, 175, 5, 3, 1, 2, 0, 1, 0, 0, 1, 0, 8, 1, 1, 2, 2, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 3, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 0, 0, 0, 1, 0, 12, 5, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 3, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 0, 0, 1, 0, 12, 6, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 20, 82, 1, 1, 2, 4, 1, 0, 0, 0, 1, 0, 20, 115, 1, 1, 2, 4, 1, 0, 0, 0, 1, 0, 20, 82, 1, 1, 2, 4, 1, 0, 0, 0, 1, 0, 20, 123, 1, 1, 2, 4, 1, 0, 0, 0, 0, 0, 0});
      }
    }

    [System.Serializable]
    internal sealed partial class BlobPathQuote : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr> {
      /// <summary>
      /// The provider whose url field is read when the Path body is built.
      /// </summary>
      public GeojsonCloudImplementation.GeojsonCloudProvider @this;
      /// <summary>
      /// The listing entry for the blob; only Blob.Name is read.
      /// </summary>
      public Azure.Storage.Blobs.Models.BlobHierarchyItem Item;
      internal BlobPathQuote(GeojsonCloudImplementation.GeojsonCloudProvider @this, Azure.Storage.Blobs.Models.BlobHierarchyItem item) {
        this.@this = @this;
        this.Item = item;
      }
      public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args) {
        // Each %P() is an interpolation hole, filled in order from the object array. With url "U"
        // and blob name "a/b.geojson", blobPath is "U/control/a/b.geojson". The full blob name is
        // used, folders included, and url is read when the body is built, not when the type is
        // created.
        string blobPath = PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>("%P()/control/%P()", new object[] {this.@this.url, Item.Blob.Name}, null));
        // Only blobPath is spliced, under the name "bn"; args are not read, as the property is
        // static.
        return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DesignTime), new System.Type[] {typeof(string), typeof(System.Tuple<,>), typeof(System.Tuple<,,,,>), typeof(int)}, new System.Type[] {}, new Microsoft.FSharp.Quotations.FSharpExpr[] {Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(blobPath, "bn")}, new byte[] {1, 1, 48, 1, 0, 1, 1, 49, 1, 1, 50, 1, 1, 51, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 68, 58, 92, 99, 111, 100, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 92, 115, 114, 99, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 46, 102, 115, 0, 128, 175, 5, 3, 1, 2, 0, 1, 0, 0, 1, 0, 8, 1, 1, 2, 2, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 3, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 0, 0, 0, 1, 0, 12, 5, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 3, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 1, 1, 2, 4, 1, 0, 0, 0, 1, 0, 12, 6, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 20, 92, 1, 1, 2, 4, 1, 0, 0, 0, 1, 0, 20, 48, 1, 1, 2, 4, 1, 0, 0, 0, 1, 0, 20, 92, 1, 1, 2, 4, 1, 0, 0, 0, 1, 0, 20, 50, 1, 1, 2, 4, 1, 0, 0, 0, 0, 0, 0});
      }
    }

    [System.Serializable]
    internal sealed class DownloadAsyncQuote : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr> {
      /// <summary>
      /// Receives the same connection string as connectionString; Invoke reads only
      /// connectionString.
      /// </summary>
      public string connectionString;
      public string connectionStringCopy;
      public string ContainerName;
      /// <summary>
      /// The listing entry of the blob; its full name, including any folder prefix, is spliced when
      /// the body is built.
      /// </summary>
      public Azure.Storage.Blobs.Models.BlobHierarchyItem Item;
      internal DownloadAsyncQuote(string connectionString, string connectionStringCopy, string containerName, Azure.Storage.Blobs.Models.BlobHierarchyItem item) {
        this.connectionString = connectionString;
        this.connectionStringCopy = connectionStringCopy;
        this.ContainerName = containerName;
        this.Item = item;
      }
      /// <summary>
      /// Getter body for a blob type's Content property. It splices the connection string, the
      /// literal "control" as "cn" and the full blob name as "bn". args are not read.
      /// </summary>
      public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args) {
        string blobName = Item.Blob.Name;
        return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DesignTime), new System.Type[] {typeof(MyRuntime.Storage.DownloadContent), typeof(string), typeof(System.Tuple<,>), typeof(System.Tuple<,,,,>), typeof(int)}, new System.Type[] {}, new Microsoft.FSharp.Quotations.FSharpExpr[] {Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(connectionString, "connectionString"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>("control", "cn"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(blobName, "bn")}, new byte[] {1, 1, 48, 1, 0, 1, 1, 49, 1, 13, 68, 111, 119, 110, 108, 111, 97, 100, 65, 115, 121, 110, 99, 1, 1, 50, 1, 1, 51, 1, 1, 52, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 68, 58, 92, 99, 111, 100, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 92, 115, 114, 99, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 46, 102, 115, 0, 128, 224, 5, 0, 31, 0, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 0, 1, 2, 2, 1, 0, 3, 0, 0, 1, 3, 1, 2, 2, 1, 0, 0, 1, 3, 1, 2, 2, 1, 0, 1, 1, 3, 1, 2, 2, 1, 0, 2, 0, 1, 0, 8, 1, 1, 2, 4, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 5, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 0, 0, 0, 1, 0, 12, 7, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 5, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 0, 0, 1, 0, 12, 8, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 20, 104, 1, 1, 2, 6, 1, 0, 0, 0, 1, 0, 20, 48, 1, 1, 2, 6, 1, 0, 0, 0, 1, 0, 20, 104, 1, 1, 2, 6, 1, 0, 0, 0, 1, 0, 20, 110, 1, 1, 2, 6, 1, 0, 0, 0, 0, 0, 0});
      }
    }

    /// <summary>
    /// Getter body for a blob type's NrOfFeatures property. It splices the same three values as the
    /// Content body, the connection string, "control" and the full blob name, into a different
    /// serialized quotation.
    /// </summary>
    [System.Serializable]
    internal sealed class BlobCountQuote : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr> {
      public string connectionString;
      public string connectionStringCopy;
      public string ContainerName;
      public Azure.Storage.Blobs.Models.BlobHierarchyItem Item;
      internal BlobCountQuote(string connectionString, string connectionStringCopy, string containerName, Azure.Storage.Blobs.Models.BlobHierarchyItem item) {
        this.connectionString = connectionString;
        this.connectionStringCopy = connectionStringCopy;
        this.ContainerName = containerName;
        this.Item = item;
      }
      public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args) {
        // Item.Blob.Name comes from the listing, so it is the blob's full name in the container,
        // not just its file name.
        string blobName = Item.Blob.Name;
        return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DesignTime), new System.Type[] {typeof(MyRuntime.Storage.DownloadContent), typeof(string), typeof(int), typeof(System.Tuple<,>), typeof(System.Tuple<,,,,>)}, new System.Type[] {}, new Microsoft.FSharp.Quotations.FSharpExpr[] {Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(connectionString, "connectionString"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>("control", "cn"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(blobName, "bn")}, new byte[] {1, 1, 48, 1, 0, 1, 1, 49, 1, 1, 50, 1, 5, 67, 111, 117, 110, 116, 1, 1, 51, 1, 1, 52, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 68, 58, 92, 99, 111, 100, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 92, 115, 114, 99, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 46, 102, 115, 0, 128, 224, 5, 0, 31, 0, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 0, 1, 2, 3, 1, 0, 4, 0, 0, 1, 3, 1, 2, 2, 1, 0, 0, 1, 3, 1, 2, 2, 1, 0, 1, 1, 3, 1, 2, 2, 1, 0, 2, 0, 1, 0, 8, 1, 1, 2, 5, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 6, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 0, 0, 0, 1, 0, 12, 7, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 6, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 12, 8, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 20, 115, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 48, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 115, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 102, 1, 1, 2, 3, 1, 0, 0, 0, 0, 0, 0});
      }
    }

    /// <summary>
    /// Body for a blob type's download method. The single argument, the filepath expression, is
    /// spliced first, followed by the connection string, "control" and the full blob name.
    /// </summary>
    [System.Serializable]
    internal sealed class DownloadToQuote : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr> {
      public string connectionString;
      public string connectionStringCopy;
      public string ContainerName;
      public Azure.Storage.Blobs.Models.BlobHierarchyItem Item;
      internal DownloadToQuote(string connectionString, string connectionStringCopy, string containerName, Azure.Storage.Blobs.Models.BlobHierarchyItem item) {
        this.connectionString = connectionString;
        this.connectionStringCopy = connectionStringCopy;
        this.ContainerName = containerName;
        this.Item = item;
      }
      public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args) {
        // Same one-element test as in ContainerDownloadQuote: the static method's only parameter
        // is its only argument.
        if (args.TailOrNull != null && args.TailOrNull.TailOrNull == null) {
          // The caller's filepath expression, used as it stands: its value is known only when the
          // generated code runs.
          Microsoft.FSharp.Quotations.FSharpExpr target = args.HeadOrDefault;
          string blobName = Item.Blob.Name;
          // Four spliced expressions, in the order the serialized bytes refer to them: target,
          // connectionString, cn, bn.
          return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DesignTime), new System.Type[] {typeof(string), typeof(MyRuntime.Storage.DownloadContent), typeof(System.Tuple<,>), typeof(System.Tuple<,,,,>), typeof(int)}, new System.Type[] {}, new Microsoft.FSharp.Quotations.FSharpExpr[] {target, Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(connectionString, "connectionString"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>("control", "cn"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(blobName, "bn")}, new byte[] {1, 1, 48, 1, 0, 1, 1, 97, 1, 1, 49, 1, 10, 68, 111, 119, 110, 108, 111, 97, 100, 84, 111, 1, 1, 50, 1, 1, 51, 1, 1, 52, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 68, 58, 92, 99, 111, 100, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 92, 115, 114, 99, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 46, 102, 115, 0, 129, 0, 5, 0, 35, 0, 1, 3, 1, 2, 0, 1, 0, 0, 1, 2, 2, 1, 2, 0, 1, 0, 0, 0, 31, 3, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 0, 1, 0, 1, 1, 2, 0, 1, 0, 1, 1, 2, 0, 1, 0, 0, 1, 2, 0, 1, 0, 4, 0, 0, 1, 3, 1, 2, 0, 1, 0, 1, 1, 3, 1, 2, 0, 1, 0, 2, 1, 3, 1, 2, 0, 1, 0, 3, 1, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 5, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 6, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 0, 0, 0, 1, 0, 12, 8, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 6, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 12, 9, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 20, 128, 133, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 53, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 128, 133, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 54, 1, 1, 2, 7, 1, 0, 0, 0, 0, 0, 0});
        }
        // The message carries the actual argument count, so a call with two arguments raises
        // "never 23 late with 2".
        string message = PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpFunc<int, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>("never 23 late with %d")).Invoke(args.Length);
        throw new System.Exception(message);
      }
    }

    /// <summary>
    /// Getter body for a blob type's Metadata property, typed IDictionary&lt;string, string&gt;. It
    /// splices the connection string, "control" as "cn" and the full blob name as "bn".
    /// </summary>
    [System.Serializable]
    internal sealed class BlobMetadataQuote : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr> {
      public string connectionString;
      public string connectionStringCopy;
      public string ContainerName;
      public Azure.Storage.Blobs.Models.BlobHierarchyItem Item;
      internal BlobMetadataQuote(string connectionString, string connectionStringCopy, string containerName, Azure.Storage.Blobs.Models.BlobHierarchyItem item) {
        this.connectionString = connectionString;
        this.connectionStringCopy = connectionStringCopy;
        this.ContainerName = containerName;
        this.Item = item;
      }
      public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args) {
        // Read when the body is built, which can be after the listing that produced Item.
        string blobName = Item.Blob.Name;
        return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DesignTime), new System.Type[] {typeof(MyRuntime.Storage.Blob), typeof(string), typeof(System.Collections.Generic.IDictionary<,>), typeof(System.Tuple<,>), typeof(System.Tuple<,,,,>), typeof(int)}, new System.Type[] {}, new Microsoft.FSharp.Quotations.FSharpExpr[] {Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(connectionString, "connectionString"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>("control", "cn"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(blobName, "bn")}, new byte[] {1, 1, 48, 1, 0, 1, 1, 49, 1, 1, 50, 1, 4, 77, 101, 116, 97, 1, 1, 51, 1, 1, 52, 1, 1, 53, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 68, 58, 92, 99, 111, 100, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 92, 115, 114, 99, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 46, 102, 115, 0, 128, 238, 5, 0, 31, 0, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 0, 1, 2, 3, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 0, 4, 0, 0, 1, 3, 1, 2, 2, 1, 0, 0, 1, 3, 1, 2, 2, 1, 0, 1, 1, 3, 1, 2, 2, 1, 0, 2, 0, 1, 0, 8, 1, 1, 2, 5, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 6, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 0, 0, 0, 1, 0, 12, 8, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 6, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 12, 9, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 20, 128, 151, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 48, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 128, 151, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 91, 1, 1, 2, 7, 1, 0, 0, 0, 0, 0, 0});
      }
    }

    /// <summary>
    /// Getter body for a blob type's Attribution property. It splices the connection string,
    /// "control" and the full blob name, the same values as the other per-blob bodies, into its own
    /// serialized quotation.
    /// </summary>
    [System.Serializable]
    internal sealed class BlobLicenseQuote : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr> {
      public string connectionString;
      public string connectionStringCopy;
      public string ContainerName;
      public Azure.Storage.Blobs.Models.BlobHierarchyItem Item;
      internal BlobLicenseQuote(string connectionString, string connectionStringCopy, string containerName, Azure.Storage.Blobs.Models.BlobHierarchyItem item) {
        this.connectionString = connectionString;
        this.connectionStringCopy = connectionStringCopy;
        this.ContainerName = containerName;
        this.Item = item;
      }
      public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args) {
        string blobName = Item.Blob.Name;
        return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DesignTime), new System.Type[] {typeof(MyRuntime.Storage.Blob), typeof(string), typeof(System.Tuple<,>), typeof(System.Tuple<,,,,>), typeof(int)}, new System.Type[] {}, new Microsoft.FSharp.Quotations.FSharpExpr[] {Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(connectionString, "connectionString"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>("control", "cn"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(blobName, "bn")}, new byte[] {1, 1, 48, 1, 0, 1, 1, 49, 1, 7, 76, 105, 99, 101, 110, 115, 101, 1, 1, 50, 1, 1, 51, 1, 1, 52, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 68, 58, 92, 99, 111, 100, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 92, 115, 114, 99, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 46, 102, 115, 0, 128, 226, 5, 0, 31, 0, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 0, 1, 2, 2, 1, 0, 3, 0, 0, 1, 3, 1, 2, 2, 1, 0, 0, 1, 3, 1, 2, 2, 1, 0, 1, 1, 3, 1, 2, 2, 1, 0, 2, 0, 1, 0, 8, 1, 1, 2, 4, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 5, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 0, 0, 0, 1, 0, 12, 7, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 5, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 1, 1, 2, 6, 1, 0, 0, 0, 1, 0, 12, 8, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 20, 128, 164, 1, 1, 2, 6, 1, 0, 0, 0, 1, 0, 20, 48, 1, 1, 2, 6, 1, 0, 0, 0, 1, 0, 20, 128, 164, 1, 1, 2, 6, 1, 0, 0, 0, 1, 0, 20, 94, 1, 1, 2, 6, 1, 0, 0, 0, 0, 0, 0});
      }
    }

    /// <summary>
    /// Wraps the single download method in a one-element list, the form AddMembersDelayed takes.
    /// </summary>
    [System.Serializable]
    internal sealed class DownloadMethodListGetter : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedMethod>> {
      public ProviderImplementation.ProvidedTypes.ProvidedMethod methDownload;
      internal DownloadMethodListGetter(ProviderImplementation.ProvidedTypes.ProvidedMethod methDownload) {
        this.methDownload = methDownload;
      }
      public override Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedMethod> Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
        return Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedMethod>.Cons(methDownload, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedMethod>.Empty);
      }
    }

    /// <summary>
    /// Holds the six properties of a blob type. Invoke returns them as Name, Content, Path,
    /// Metadata, NrOfFeatures, Attribution, which differs from the constructor's order. Swapping
    /// constructor arguments therefore changes which property lands in which slot of the returned
    /// list.
    /// </summary>
    [System.Serializable]
    internal sealed class PropertyListGetter : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedProperty>> {
      public ProviderImplementation.ProvidedTypes.ProvidedProperty propName;
      public ProviderImplementation.ProvidedTypes.ProvidedProperty propPath;
      public ProviderImplementation.ProvidedTypes.ProvidedProperty propContent;
      public ProviderImplementation.ProvidedTypes.ProvidedProperty propFeatures;
      public ProviderImplementation.ProvidedTypes.ProvidedProperty propMetadata;
      public ProviderImplementation.ProvidedTypes.ProvidedProperty propLicense;
      internal PropertyListGetter(ProviderImplementation.ProvidedTypes.ProvidedProperty propName, ProviderImplementation.ProvidedTypes.ProvidedProperty propPath, ProviderImplementation.ProvidedTypes.ProvidedProperty propContent, ProviderImplementation.ProvidedTypes.ProvidedProperty propFeatures, ProviderImplementation.ProvidedTypes.ProvidedProperty propMetadata, ProviderImplementation.ProvidedTypes.ProvidedProperty propLicense) {
        this.propName = propName;
        this.propPath = propPath;
        this.propContent = propContent;
        this.propFeatures = propFeatures;
        this.propMetadata = propMetadata;
        this.propLicense = propLicense;
      }
      public override Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedProperty> Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
        // The members are listed in this order, not in field order.
        return Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedProperty>.Cons(propName, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedProperty>.Cons(propContent, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedProperty>.Cons(propPath, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedProperty>.Cons(propMetadata, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedProperty>.Cons(propFeatures, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedProperty>.Cons(propLicense, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedProperty>.Empty))))));
      }
    }

    [System.Serializable]
    internal sealed partial class BlobItemMapper : Microsoft.FSharp.Core.FSharpFunc<Azure.Storage.Blobs.Models.BlobHierarchyItem, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>> {
      public GeojsonCloudImplementation.GeojsonCloudProvider @this;
      /// <summary>
      /// The type t given at depth 0, passed down unchanged. Deeper calls receive it but, with deep
      /// above 0, never add members to it.
      /// </summary>
      public ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition Definition;
      public string connectionString;
      public string ContainerName;
      /// <summary>
      /// Passed as both the container client and the listing client when recursing, so every level
      /// below the root lists through this client.
      /// </summary>
      public Azure.Storage.Blobs.BlobContainerClient ContainerClient;
      /// <summary>
      /// Depth of the level being mapped; a sub-prefix is built at deep + 1.
      /// </summary>
      public int deep;
      public GeojsonCloudImplementation.GeojsonCloudProvider provider;
      public string connectionStringCopy;
      public string ContainerTag;
      internal BlobItemMapper(GeojsonCloudImplementation.GeojsonCloudProvider @this, ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition definition, string connectionString, string containerName, Azure.Storage.Blobs.BlobContainerClient containerClient, int deep, GeojsonCloudImplementation.GeojsonCloudProvider provider, string connectionStringCopy, string containerTag) {
        this.@this = @this;
        this.Definition = definition;
        this.connectionString = connectionString;
        this.ContainerName = containerName;
        this.ContainerClient = containerClient;
        this.deep = deep;
        this.provider = provider;
        this.connectionStringCopy = connectionStringCopy;
        this.ContainerTag = containerTag;
      }
      /// <summary>
      /// Called once per listing entry. A prefix entry gives the one-element list from a deeper
      /// BuildBlobTypes call. A blob entry gives a one-element list holding a new blob type.
      /// </summary>
      public override Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> Invoke(Azure.Storage.Blobs.Models.BlobHierarchyItem b) {
        if (b.IsPrefix) {
          // b.Prefix includes the trailing delimiter, for example "a/b/". BuildBlobTypes drops the
          // empty last part when it picks the folder name.
          return BuildBlobTypes(this.@this, Definition, connectionString, ContainerName, ContainerClient, ContainerClient, b.Prefix, (deep + 1));
        }
        else {
          // The type name comes from the last path part of the blob name only, after toPascal, and
          // ".geojson" is then removed from it below.
          string filename = provider.toPascal(System.IO.Path.GetFileName(b.Blob.Name));
          Azure.Storage.Blobs.BlobClient blobClient = ContainerClient.GetBlobClient(b.Blob.Name);
          // Only the type name has ".geojson" removed; the Name property below receives filename
          // as it stands. Blobs in different folders whose file names map to the same text get the
          // same type name, each nested in its own folder type.
          ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition blobType = (new ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition(provider.thisAssembly, provider.namespaceName, filename.Replace(".geojson", ""), FSharpOption<System.Type>.Some(typeof(object)), FSharpOption<bool>.Some(true), null, null, null, null, null));
          // Every member below is static (isStatic is Some(true)), so each quote class receives no
          // instance argument.
          ProviderImplementation.ProvidedTypes.ProvidedProperty propName = (new ProviderImplementation.ProvidedTypes.ProvidedProperty("Name", typeof(string), FSharpOption<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr>>.Some(new FilenameQuote(filename)), null, FSharpOption<bool>.Some(true), null));
          // Path is built from the provider's url and the full blob name, as BlobPathQuote shows.
          ProviderImplementation.ProvidedTypes.ProvidedProperty propPath = (new ProviderImplementation.ProvidedTypes.ProvidedProperty("Path", typeof(string), FSharpOption<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr>>.Some(new BlobPathQuote(provider, b)), null, FSharpOption<bool>.Some(true), null));
          // Content, NrOfFeatures, download, Metadata and Attribution all capture b, so their
          // bodies splice the blob's full name, not just the file name.
          ProviderImplementation.ProvidedTypes.ProvidedProperty propContent = (new ProviderImplementation.ProvidedTypes.ProvidedProperty("Content", typeof(string), FSharpOption<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr>>.Some(new DownloadAsyncQuote(connectionString, connectionStringCopy, ContainerTag, b)), null, FSharpOption<bool>.Some(true), null));
          ProviderImplementation.ProvidedTypes.ProvidedProperty propFeatures = (new ProviderImplementation.ProvidedTypes.ProvidedProperty("NrOfFeatures", typeof(int), FSharpOption<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr>>.Some(new BlobCountQuote(connectionString, connectionStringCopy, ContainerTag, b)), null, FSharpOption<bool>.Some(true), null));
          // Same parameter shape as the folder download: a string "filepath" with optional value
          // "geojson", returning string.
          ProviderImplementation.ProvidedTypes.ProvidedMethod methDownload = (new ProviderImplementation.ProvidedTypes.ProvidedMethod("download", Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedParameter>.Cons(new ProviderImplementation.ProvidedTypes.ProvidedParameter("filepath", typeof(string), FSharpOption<bool>.Some(false), FSharpOption<object>.Some("geojson")), Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedParameter>.Empty), typeof(string), FSharpOption<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr>>.Some(new DownloadToQuote(connectionString, connectionStringCopy, ContainerTag, b)), FSharpOption<bool>.Some(true)));
          ProviderImplementation.ProvidedTypes.ProvidedProperty propMetadata = (new ProviderImplementation.ProvidedTypes.ProvidedProperty("Metadata", typeof(System.Collections.Generic.IDictionary<string, string>), FSharpOption<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr>>.Some(new BlobMetadataQuote(connectionString, connectionStringCopy, ContainerTag, b)), null, FSharpOption<bool>.Some(true), null));
          ProviderImplementation.ProvidedTypes.ProvidedProperty propLicense = (new ProviderImplementation.ProvidedTypes.ProvidedProperty("Attribution", typeof(string), FSharpOption<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr>>.Some(new BlobLicenseQuote(connectionString, connectionStringCopy, ContainerTag, b)), null, FSharpOption<bool>.Some(true), null));
          // The method and the six properties go in through two separate delayed getters; both
          // return members already built above.
          blobType.AddMembersDelayed<ProviderImplementation.ProvidedTypes.ProvidedMethod>(new DownloadMethodListGetter(methDownload));
          blobType.AddMembersDelayed<ProviderImplementation.ProvidedTypes.ProvidedProperty>(new PropertyListGetter(propName, propPath, propContent, propFeatures, propMetadata, propLicense));
          // A one-element list, so Collect in BuildBlobTypes puts the blob type where its listing
          // entry stood.
          return Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>.Cons(blobType, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>.Empty);
        }
      }
    }

    /// <summary>
    /// Returns the captured list unchanged; BuildBlobTypes uses it to attach the top-level types to
    /// the root type.
    /// </summary>
    [System.Serializable]
    internal sealed class DefinitionListGetter : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>> {
      public Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> Definitions;
      internal DefinitionListGetter(Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> definitions) {
        this.Definitions = definitions;
      }
      public override Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
        return Definitions;
      }
    }

    /// <summary>
    /// Keeps every string except "". A null would also pass, as string.Equals(null, "") is false.
    /// </summary>
    [System.Serializable]
    internal sealed class NonEmptyFilter : Microsoft.FSharp.Core.FSharpFunc<string, bool> {
      internal NonEmptyFilter() {
      }
      public override bool Invoke(string x) {
        return (!(string.Equals(x, "")));
      }
      /// <summary>
      /// One shared instance, reused by every prefix split.
      /// </summary>
      internal static readonly NonEmptyFilter NonEmpty = new NonEmptyFilter();
    }

    /// <summary>
    /// Returns the captured list unchanged; BuildBlobTypes uses it for the types nested inside a
    /// folder type.
    /// </summary>
    [System.Serializable]
    internal sealed class MembersListGetter : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>> {
      public Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> Definitions;
      internal MembersListGetter(Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> definitions) {
        this.Definitions = definitions;
      }
      public override Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
        return Definitions;
      }
    }

    /// <summary>
    /// Body for a folder type's download method. It splices the filepath argument, the connection
    /// string, the literal "control" as "cn" and the folder's prefix as "prefix".
    /// </summary>
    [System.Serializable]
    internal sealed class PrefixedDownloadQuote : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr> {
      public string connectionString;
      /// <summary>
      /// The folder prefix as listed, with its trailing slash, for example "a/b/".
      /// </summary>
      public string prefix;
      public string connectionStringCopy;
      public string ContainerName;
      public string prefixCopy;
      internal PrefixedDownloadQuote(string connectionString, string prefix, string connectionStringCopy, string containerName, string prefixCopy) {
        this.connectionString = connectionString;
        this.prefix = prefix;
        this.connectionStringCopy = connectionStringCopy;
        this.ContainerName = containerName;
        this.prefixCopy = prefixCopy;
      }
      public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args) {
        // Same one-element test as the other download bodies: the static method has exactly one
        // parameter.
        if (args.TailOrNull != null && args.TailOrNull.TailOrNull == null) {
          Microsoft.FSharp.Quotations.FSharpExpr target = args.HeadOrDefault;
          // The four spliced expressions must stay in this order: target, connectionString, cn,
          // prefix.
          return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DesignTime), new System.Type[] {typeof(string), typeof(MyRuntime.Storage.DownloadContent), typeof(System.Tuple<,>), typeof(System.Tuple<,,,,>), typeof(int)}, new System.Type[] {}, new Microsoft.FSharp.Quotations.FSharpExpr[] {target, Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(connectionString, "connectionString"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>("control", "cn"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(prefix, "prefix")}, new byte[] {1, 1, 48, 1, 0, 1, 1, 97, 1, 1, 49, 1, 17, 68, 111, 119, 110, 108, 111, 97, 100, 67, 111, 110, 116, 97, 105, 110, 101, 114, 1, 1, 50, 1, 1, 51, 1, 1, 52, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 68, 58, 92, 99, 111, 100, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 92, 115, 114, 99, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 46, 102, 115, 0, 129, 0, 5, 0, 35, 0, 1, 3, 1, 2, 0, 1, 0, 0, 1, 2, 2, 1, 2, 0, 1, 0, 0, 0, 31, 3, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 0, 1, 0, 1, 1, 2, 0, 1, 0, 1, 1, 2, 0, 1, 0, 0, 1, 2, 0, 1, 0, 4, 0, 0, 1, 3, 1, 2, 0, 1, 0, 1, 1, 3, 1, 2, 0, 1, 0, 2, 1, 1, 0, 1, 3, 1, 2, 0, 1, 0, 3, 0, 0, 1, 0, 8, 1, 1, 2, 5, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 6, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 0, 0, 0, 1, 0, 12, 8, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 6, 1, 1, 1, 2, 0, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 12, 9, 1, 1, 2, 0, 1, 0, 0, 0, 1, 0, 20, 128, 202, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 45, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 128, 202, 1, 1, 2, 7, 1, 0, 0, 0, 1, 0, 20, 46, 1, 1, 2, 7, 1, 0, 0, 0, 0, 0, 0});
        }
        // The message reports the actual argument count, for example "never 23 late with 0" for an
        // empty list.
        string message = PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpFunc<int, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>("never 23 late with %d")).Invoke(args.Length);
        throw new System.Exception(message);
      }
    }

    /// <summary>
    /// Getter body for a folder type's NrOfItems property. It splices only two values, the
    /// connection string and the prefix; no container name value is spliced here.
    /// </summary>
    [System.Serializable]
    internal sealed class NrOfItemsQuote : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>, Microsoft.FSharp.Quotations.FSharpExpr> {
      public string connectionString;
      /// <summary>
      /// The folder prefix the count is taken under, as listed, with its trailing slash.
      /// </summary>
      public string prefix;
      public string connectionStringCopy;
      public string prefixCopy;
      internal NrOfItemsQuote(string connectionString, string prefix, string connectionStringCopy, string prefixCopy) {
        this.connectionString = connectionString;
        this.prefix = prefix;
        this.connectionStringCopy = connectionStringCopy;
        this.prefixCopy = prefixCopy;
      }
      public override Microsoft.FSharp.Quotations.FSharpExpr Invoke(Microsoft.FSharp.Collections.FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args) {
        return Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(DesignTime), new System.Type[] {typeof(MyRuntime.Storage.DownloadContent), typeof(string), typeof(int), typeof(System.Tuple<,>), typeof(System.Tuple<,,,,>)}, new System.Type[] {}, new Microsoft.FSharp.Quotations.FSharpExpr[] {Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(connectionString, "connectionString"), Microsoft.FSharp.Quotations.FSharpExpr.ValueWithName<string>(prefix, "prefix")}, new byte[] {1, 1, 48, 1, 0, 1, 1, 49, 1, 1, 50, 1, 6, 76, 101, 110, 103, 116, 104, 1, 7, 99, 111, 110, 116, 114, 111, 108, 1, 1, 51, 1, 1, 52, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 75, 68, 58, 92, 99, 111, 100, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 92, 115, 114, 99, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 92, 71, 101, 111, 106, 115, 111, 110, 67, 108, 111, 117, 100, 46, 68, 101, 115, 105, 103, 110, 84, 105, 109, 101, 46, 102, 115, 0, 128, 230, 5, 0, 31, 0, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 1, 1, 2, 2, 1, 0, 0, 1, 2, 3, 1, 0, 4, 0, 0, 1, 3, 1, 2, 2, 1, 0, 0, 1, 0, 12, 5, 1, 1, 2, 2, 1, 0, 0, 0, 1, 3, 1, 2, 2, 1, 0, 1, 0, 1, 0, 8, 1, 1, 2, 6, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 7, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 0, 0, 0, 1, 0, 12, 8, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 8, 1, 1, 2, 7, 1, 1, 1, 2, 2, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 12, 9, 1, 1, 2, 2, 1, 0, 0, 0, 1, 0, 20, 128, 216, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 36, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 128, 216, 1, 1, 2, 3, 1, 0, 0, 0, 1, 0, 20, 101, 1, 1, 2, 3, 1, 0, 0, 0, 0, 0, 0});
      }
    }

    /// <summary>
    /// Returns the captured NrOfItems property on every call, for AddMemberDelayed on a folder
    /// type.
    /// </summary>
    [System.Serializable]
    internal sealed class NrOfItemsPropertyGetter : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, ProviderImplementation.ProvidedTypes.ProvidedProperty> {
      public ProviderImplementation.ProvidedTypes.ProvidedProperty propCount;
      internal NrOfItemsPropertyGetter(ProviderImplementation.ProvidedTypes.ProvidedProperty propCount) {
        this.propCount = propCount;
      }
      public override ProviderImplementation.ProvidedTypes.ProvidedProperty Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
        return propCount;
      }
    }

    /// <summary>
    /// Returns the captured folder download method on every call, for AddMemberDelayed on a folder
    /// type.
    /// </summary>
    [System.Serializable]
    internal sealed class DownloadMemberGetter : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, ProviderImplementation.ProvidedTypes.ProvidedMethod> {
      public ProviderImplementation.ProvidedTypes.ProvidedMethod methDownload;
      internal DownloadMemberGetter(ProviderImplementation.ProvidedTypes.ProvidedMethod methDownload) {
        this.methDownload = methDownload;
      }
      public override ProviderImplementation.ProvidedTypes.ProvidedMethod Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
        return methDownload;
      }
    }

    /// <summary>
    /// Starts the walk for a whole container, with the root type, connection string and container
    /// client captured.
    /// </summary>
    [System.Serializable]
    internal sealed class RootDefinitionsGetter : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition>> {
      public GeojsonCloudImplementation.GeojsonCloudProvider @this;
      public ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition Root;
      public string connectionString;
      public Azure.Storage.Blobs.BlobContainerClient ContainerClient;
      internal RootDefinitionsGetter(GeojsonCloudImplementation.GeojsonCloudProvider @this, ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition root, string connectionString, Azure.Storage.Blobs.BlobContainerClient containerClient) {
        this.@this = @this;
        this.Root = root;
        this.connectionString = connectionString;
        this.ContainerClient = containerClient;
      }
      public override Microsoft.FSharp.Collections.FSharpList<ProviderImplementation.ProvidedTypes.ProvidedTypeDefinition> Invoke(Microsoft.FSharp.Core.Unit unitVar0) {
        // An empty prefix lists the container's top level, depth 0 attaches the results to Root,
        // and the container name passed is the literal "control". BuildBlobTypes returns an empty
        // list at depth 0, so this Invoke always returns empty; the types reach Root through the
        // AddMembersDelayed call inside BuildBlobTypes.
        return BuildBlobTypes(this.@this, Root, connectionString, "control", ContainerClient, ContainerClient, "", 0);
      }
    }
  }
}
