/*
 * Checks that Localization.Get returns the text for a known key and returns the key itself when
 * the key is missing.
 */
using Xunit;

public class LocalizationTests : GameTest
{
    [Fact]
    public void KnownKeyGivesItsTextAndMissingKeyGivesTheKey()
    {
        Assert.Equal("Oops!", Localization.Get("oops"));
        Assert.Equal("noSuchKey", Localization.Get("noSuchKey"));
    }
}
