/*
 * Registers an F# type provider under the GeojsonCloud namespace whose root type takes a url
 * static argument. When the compiler instantiates that root, RootInstantiation first stores the
 * argument in the provider's url field and then calls buildTypes. buildTypes builds a storage
 * connection string from that url, opens the blob container named control, and attaches a
 * NrOfItems property, a download method and nested type definitions, all added lazily. The url is
 * a single field on the provider, so each instantiation overwrites it, and buildTypes must run
 * after it has been set.
 */
using System;
using System.Reflection;
using Azure.Storage.Blobs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Quotations;
using ProviderImplementation.ProvidedTypes;

[assembly: TypeProviderAssembly]

namespace GeojsonCloudImplementation
{
    [Serializable]
    [TypeProvider]
    public class GeojsonCloudProvider : TypeProviderForNamespaces
    {
        internal string namespaceName;
        internal Assembly thisAssembly;
        /// <summary>
        /// Read by buildTypes for every endpoint in the connection string. RootInstantiation
        /// overwrites it before each build, so the constructor's value is only what it holds before
        /// any instantiation.
        /// </summary>
        internal string url;
        internal int itemCount;

        public GeojsonCloudProvider(TypeProviderConfig config)
            : base(config, null, null, null)
        {
            namespaceName = "GeojsonCloud";
            thisAssembly = Assembly.GetExecutingAssembly();
            url = "SET";
            // The root type takes the account url as its one static parameter; each instantiation
            // builds its own type tree from that url.
            ProvidedTypeDefinition root = new ProvidedTypeDefinition(thisAssembly, namespaceName, "GeojsonCloudProvider", FSharpOption<Type>.Some(typeof(object)), FSharpOption<bool>.Some(true), null, null, null, null, null);
            // The instantiation closure keeps a reference to this provider, so it writes into the
            // same fields that buildTypes later reads.
            root.DefineStaticParameters(
                FSharpList<ProvidedStaticParameter>.Cons(new ProvidedStaticParameter("url", typeof(string), null), FSharpList<ProvidedStaticParameter>.Empty),
                new RootInstantiation(this));
            AddNamespace(namespaceName, FSharpList<ProvidedTypeDefinition>.Cons(root, FSharpList<ProvidedTypeDefinition>.Empty));
        }

        /// <summary>
        /// Returns the first static argument unchanged; url is the only static parameter defined,
        /// so args holds a single element.
        /// </summary>
        internal string buildConnectionString(object[] args)
        {
            return (string)args[0];
        }

        /// <summary>
        /// Upper-cases only the first character, so "geo" becomes "Geo". The input needs at least
        /// one character for Substring(0, 1) to succeed.
        /// </summary>
        internal string toPascal(string v)
        {
            return v.Substring(0, 1).ToUpper() + v.Substring(1);
        }

        internal void buildTypes(ProvidedTypeDefinition t)
        {
            // The same url fills the blob, queue, file and table endpoints, each followed by a
            // slash: a url of acct gives BlobEndpoint=acct/;QueueEndpoint=acct/ and so on.
            string conn = string.Format(
                "BlobEndpoint={0}/;QueueEndpoint={1}/;FileEndpoint={2}/;TableEndpoint={3}/;SharedAccessSignature={4}",
                url, url, url, url, "<SHARED_ACCESS_SIGNATURE>");
            string containerName = "control";
            BlobServiceClient blobClient = new BlobServiceClient(conn);
            BlobContainerClient container = blobClient.GetBlobContainerClient(containerName);

            // The true flag makes NrOfItems static, and its getter quotation is built from the
            // connection string and container name, not from the client created above.
            ProvidedProperty p = new ProvidedProperty(
                "NrOfItems",
                typeof(int),
                FSharpOption<FSharpFunc<FSharpList<FSharpExpr>, FSharpExpr>>.Some(
                    new DesignTime.LengthQuote(conn, containerName)),
                null,
                FSharpOption<bool>.Some(true),
                null);

            // download is static and returns a string; its filepath parameter is not an out
            // parameter and is optional, with the default value "geojson".
            ProvidedMethod m = new ProvidedMethod(
                "download",
                FSharpList<ProvidedParameter>.Cons(
                    new ProvidedParameter("filepath", typeof(string), FSharpOption<bool>.Some(false), FSharpOption<object>.Some("geojson")),
                    FSharpList<ProvidedParameter>.Empty),
                typeof(string),
                FSharpOption<FSharpFunc<FSharpList<FSharpExpr>, FSharpExpr>>.Some(
                    new DesignTime.ContainerDownloadQuote(conn, containerName)),
                FSharpOption<bool>.Some(true));

            // Members are added through delayed getters, so the property, the method and the
            // nested definitions are produced only when the compiler asks for this type's members.
            t.AddMemberDelayed<ProvidedProperty>(new DesignTime.CountPropertyGetter(p));
            t.AddMemberDelayed<ProvidedMethod>(new DesignTime.DownloadMethodGetter(m));

            // The nested-type getter receives the provider, the type being built, the connection
            // string and the container client.
            t.AddMembersDelayed<ProvidedTypeDefinition>(new DesignTime.RootDefinitionsGetter(this, t, conn, container));
        }
    }

    /// <summary>
    /// Instantiates the root type for the static arguments: the url is set first, so the type
    /// built under the compiler's name reads it.
    /// </summary>
    [Serializable]
    internal sealed class RootInstantiation : OptimizedClosures.FSharpFunc<string, object[], ProvidedTypeDefinition>
    {
        public GeojsonCloudProvider @this;

        internal RootInstantiation(GeojsonCloudProvider @this)
        {
            this.@this = @this;
        }

        public override ProvidedTypeDefinition Invoke(string typeName, object[] args)
        {
            @this.url = @this.buildConnectionString(args);
            // The type is created under the name the compiler supplies for this set of static
            // arguments, not under the root's name.
            ProvidedTypeDefinition t = new ProvidedTypeDefinition(@this.thisAssembly, @this.namespaceName, typeName, FSharpOption<Type>.Some(typeof(object)), FSharpOption<bool>.Some(true), null, null, null, null, null);
            @this.buildTypes(t);
            return t;
        }
    }
}
