using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace MyRuntime
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class License : IEquatable<License>, IStructuralEquatable, IComparable<License>, IComparable, IStructuralComparable
    {
        internal FSharpOption<string> copyrightNotice;
        internal string licenseLabel;
        internal string licenseLink;
        internal string sourceLocation;
        internal string uploaderName;
        internal string uploadTimestamp;
        internal FSharpOption<string> modificationNotes;

        /// <summary>
        /// The index in CompilationMapping gives the field's position within the record, and F#
        /// reflection reads fields in that order.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public FSharpOption<string> copyright
        {
            get { return copyrightNotice; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public string licenseName
        {
            get { return licenseLabel; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public string licenseUrl
        {
            get { return licenseLink; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public string source
        {
            get { return sourceLocation; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public string uplaodedBy
        {
            get { return uploaderName; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public string uploadedDate
        {
            get { return uploadTimestamp; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public FSharpOption<string> modifiedDetails
        {
            get { return modificationNotes; }
        }

        /// <summary>
        /// Stores each argument without checks, so null strings are kept as given, and a None
        /// option is held as null.
        /// </summary>
        public License(FSharpOption<string> copyright, string licenseName, string licenseUrl, string source, string uplaodedBy, string uploadedDate, FSharpOption<string> modifiedDetails)
        {
            copyrightNotice = copyright;
            licenseLabel = licenseName;
            licenseLink = licenseUrl;
            sourceLocation = source;
            uploaderName = uplaodedBy;
            uploadTimestamp = uploadedDate;
            modificationNotes = modifiedDetails;
        }

        public override string ToString()
        {
            // The %+A format prints the record structurally, including its field names.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<License, string>>(
                new PrintfFormat<FSharpFunc<License, string>, Unit, string, string, License>("%+A")).Invoke(this);
        }

        public int CompareTo(License obj)
        {
            // A non-null instance sorts after null, so x.CompareTo(null) returns 1.
            if (obj == null)
            {
                return 1;
            }
            int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                LanguagePrimitives.GenericComparer, copyrightNotice, obj.copyrightNotice);
            if (result != 0)
            {
                return result;
            }
            // Ordinal comparison works on character codes rather than culture: "a" against "B"
            // gives a positive result because 97 is above 66.
            result = string.CompareOrdinal(licenseLabel, obj.licenseLabel);
            if (result != 0)
            {
                return result;
            }
            return Runtime.CompareLicenses(this, obj, null);
        }

        public int CompareTo(object obj)
        {
            // A null argument casts to null and returns 1; an object of another type makes the
            // cast throw InvalidCastException.
            return CompareTo((License)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            License other = (License)obj;
            if (other == null)
            {
                return 1;
            }
            int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(
                comp, copyrightNotice, other.copyrightNotice);
            if (result != 0)
            {
                return result;
            }
            result = string.CompareOrdinal(licenseLabel, other.licenseLabel);
            if (result != 0)
            {
                return result;
            }
            return Runtime.CompareLicensesWith(comp, this, other, null);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return Runtime.HashLicense(comp, this, null);
        }

        public override int GetHashCode()
        {
            // Hashes with F#'s generic equality comparer, the default that record equality uses.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            License other = obj as License;
            if (other == null)
            {
                return false;
            }
            // Fields are checked in declaration order, and the && chain stops at the first
            // difference. The two options go through comp, and the strings go through static
            // string.Equals, which is ordinal.
            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, copyrightNotice, other.copyrightNotice)
                && string.Equals(licenseLabel, other.licenseLabel)
                && string.Equals(licenseLink, other.licenseLink)
                && string.Equals(sourceLocation, other.sourceLocation)
                && string.Equals(uploaderName, other.uploaderName)
                && string.Equals(uploadTimestamp, other.uploadTimestamp)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, modificationNotes, other.modificationNotes);
        }

        public bool Equals(License obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Same field order as the comparer-based overload, but the options use F#'s built-in
            // equivalence-relation equality and take no external comparer.
            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(copyrightNotice, obj.copyrightNotice)
                && string.Equals(licenseLabel, obj.licenseLabel)
                && string.Equals(licenseLink, obj.licenseLink)
                && string.Equals(sourceLocation, obj.sourceLocation)
                && string.Equals(uploaderName, obj.uploaderName)
                && string.Equals(uploadTimestamp, obj.uploadTimestamp)
                && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(modificationNotes, obj.modificationNotes);
        }

        public override bool Equals(object obj)
        {
            // A null or a non-License argument gives false rather than throwing, unlike
            // CompareTo(object).
            License other = obj as License;
            if (other != null)
            {
                return Equals(other);
            }
            return false;
        }
    }
}
