/*
 * Pins the results of the phone, numeric, bitmap and network helpers and of the SIP enum text
 * lookups, including their out-of-range cases.
 */
using System.Drawing;
using System.Net.NetworkInformation;
using NorriRix.SIP;
using Xunit;

namespace NorriRix.Tests
{
    public class UtilsTests
    {
        [Theory]
        [InlineData("4165551234", "(416) 555-1234")]
        [InlineData("+14165551234", "(416) 555-1234")]
        [InlineData("14165551234", "(416) 555-1234")]
        [InlineData("+1416555123", "+1416555123")]
        [InlineData("416555abcd", "416555abcd")]
        public void FormatPhoneFormatsTenDigitsAfterTheCountryCode(string number, string shown)
        {
            // For "+14165551234" the +1 goes and 4165551234 splits as 416, 555, 1234;
            // "+1416555123" has only nine digits after it and stays as given, as does any text
            // with letters.
            Assert.Equal(shown, torleviaUtils.formatPhone(number));
        }

        [Fact]
        public void IsNumericAndRemoveLiterals()
        {
            Assert.True(torleviaUtils.IsNumeric("+416"));
            Assert.False(torleviaUtils.IsNumeric("41a"));
            // Spaces, brackets, dashes and dots are removed and the plus sign is kept.
            Assert.Equal("+14165551234", torleviaUtils.removeLiterals("+1 (416) 555-12.34"));
        }

        [Fact]
        public void CompareBitmapComparesSizeAndEveryPixel()
        {
            Bitmap a = new Bitmap(4, 3), b = new Bitmap(4, 3);
            Assert.True(torleviaUtils.compareBitmap(a, b));
            b.SetPixel(3, 2, Color.Red);
            Assert.False(torleviaUtils.compareBitmap(a, b));
            // 3 by 4 has the same pixel count as 4 by 3, so this shows that width and height are
            // compared, not only the count.
            Assert.False(torleviaUtils.compareBitmap(a, new Bitmap(3, 4)));
        }

        [Fact]
        public void ValidateConnectionFollowsTheNetworkState()
        {
            Assert.Equal(NetworkInterface.GetIsNetworkAvailable(), torleviaUtils.validateConnection());
        }

        [Fact]
        public void SIPEnumTextsFollowTheirOwnTablesAndGiveNullOutside()
        {
            Assert.Equal("352x240", SIPEnum.mRvV2oipMediaVideoResolution(2));
            Assert.Equal("FEC", SIPEnum.mRvV2oipMediaCodecType(6));
            Assert.Equal("RvV2oipIdentityRegStateRegistered", SIPEnum.mRvV2oipIdentityRegState((int)identityRegState.RvV2oipIdentityRegStateRegistered));
            Assert.Equal("BFCP over UDP", SIPEnum.mRvV2oipMediaType((int)RvV2oipMediaType.RvV2oipMediaTypeBfcpUdp));
            // 16 and -2 fall outside the tables and give null.
            Assert.Null(SIPEnum.mRvV2oipMediaVideoResolution(16));
            Assert.Null(SIPEnum.mRvV2oipMediaCodecType(-2));
        }
    }
}
