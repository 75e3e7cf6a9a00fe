/*
 * Checks the enum extension readers. A Description or Index attribute is returned when present;
 * otherwise the description falls back to the member name when asked for, or to null, and the
 * index falls back to -1.
 */
using System;
using System.ComponentModel;
using Welrizo.Common.Attributes;
using Welrizo.Common.Extensions;
using Xunit;

namespace IISCrypto.Tests
{
    public class EnumExtensionsTests
    {
        private enum Protocol
        {
            [Description("TLS 1.2"), Index(3)]
            Tls12,

            Tls13
        }

        [Fact]
        public void ReadsTheDescriptionAndIndex_WithTheirFallbacks()
        {
            Assert.Equal("TLS 1.2", Protocol.Tls12.GetDescriptionAttribute(false));
            Assert.Equal("Tls13", Protocol.Tls13.GetDescriptionAttribute(true));
            Assert.Null(Protocol.Tls13.GetDescriptionAttribute(false));
            Assert.Equal(3, Protocol.Tls12.GetIndexAttribute());
            Assert.Equal(-1, Protocol.Tls13.GetIndexAttribute());
        }

        [Fact]
        public void AValueWithoutAMember_Throws()
        {
            // 7 names no member, so the lookup throws IndexOutOfRangeException instead of
            // returning -1.
            Assert.Throws<IndexOutOfRangeException>(() => ((Protocol)7).GetIndexAttribute());
        }
    }
}
