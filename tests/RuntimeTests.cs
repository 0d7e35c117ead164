/*
 * Checks how an F# License record behaves when used from C#, plus one storage call that reads
 * container metadata. The Make helper builds a baseline license from defaults, so each comparison
 * test changes just one field. The record tests cover structural equality, hashing, ordering and
 * printed form.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using MyRuntime;
using Xunit;

namespace GeojsonCloud.Tests
{
    /// <summary>
    /// xUnit does not run tests that share this collection name in parallel with each other.
    /// </summary>
    [Collection("control")]
    public sealed class RuntimeTests
    {
        private static License Make(string copyright = "(c) me", string name = "CC-BY", string url = "https://x", string source = "src", string by = "bob", string date = "2020-01-01", string modified = null)
        {
            return new License(FSharpOption<string>.Some(copyright), name, url, source, by, date, modified == null ? null : FSharpOption<string>.Some(modified));
        }

        [Fact]
        public void LicenseReturnsTheContainerMetadata()
        {
            // This connection string targets the local storage emulator, so the emulator must be
            // available.
            var metadata = Storage.DownloadContent.License("UseDevelopmentStorage=true", "control");
            Assert.Equal("ODbL", metadata["licenseName"]);
        }

        [Fact]
        public void LicenseIsARecord()
        {
            Assert.Equal(Make(), Make());
            Assert.Equal(Make().GetHashCode(), Make().GetHashCode());
            Assert.True(((IStructuralEquatable)Make()).Equals(Make(), LanguagePrimitives.GenericEqualityComparer));
            Assert.NotEqual(Make(), Make(modified: "edited"));
            Assert.Equal(0, Make().CompareTo(Make()));
            // The expected text is F# record formatting with newline-indented fields, and CRLF is
            // normalized so the match holds on any platform.
            Assert.Equal(
                "{ copyright = Some \"(c) me\"\n  licenseName = \"CC-BY\"\n  licenseUrl = \"https://x\"\n  source = \"src\"\n  uplaodedBy = \"bob\"\n  uploadedDate = \"2020-01-01\"\n  modifiedDetails = None }",
                Make().ToString().Replace("\r\n", "\n"));
        }

        [Fact]
        public void LicensesOrderByEachFieldInTurn()
        {
            // Each entry raises exactly one field above the baseline, such as "(d) me" after "(c)
            // me". Comparison must therefore pass through the equal earlier fields to reach it,
            // and Some "edited" sorts after None.
            var larger = new[]
            {
                Make(copyright: "(d) me"), Make(name: "CC-BZ"), Make(url: "https://y"), Make(source: "srd"),
                Make(by: "boc"), Make(date: "2020-01-02"), Make(modified: "edited"),
            };
            foreach (var license in larger)
            {
                Assert.True(Make().CompareTo(license) < 0, license.ToString());
                Assert.True(((IStructuralComparable)license).CompareTo(Make(), LanguagePrimitives.GenericComparer) > 0, license.ToString());
                Assert.NotEqual(Make(), license);
            }
        }

        [Fact]
        public void CompareToANonLicenseThrows()
        {
            // Comparing a License with a non-License object throws instead of returning an order.
            Assert.Throws<InvalidCastException>(() => Make().CompareTo((object)"CC-BY"));
        }
    }
}
