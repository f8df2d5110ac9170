/*
 * Exercises Email_Verify. Verification_Simple decides at once. Verification_Unique either decides
 * at once or leaves the verdict to a background check. The tests therefore poll
 * RESULTAT_UNIQUE_ANALYSE_FIN before reading EMAIL_VERIFY_RESULT.
 */
using System.Threading;
using mileto;
using Xunit;

public class EmailVerifyTests
{
    [Fact]
    public void SimpleAcceptsAPlainAddress()
    {
        Email_Verify verify = new Email_Verify();
        verify.Verification_Simple("marcelo.silva@empresa.com.br");
        // An accepted simple check sets both the verdict and the finished flag.
        Assert.True(verify.EMAIL_VERIFY_RESULT && verify.RESULTAT_UNIQUE_ANALYSE_FIN);
    }

    /// <summary>
    /// Every case uses the same domain, so each rejection comes from the local part alone.
    /// </summary>
    [Theory]
    [InlineData("jo@empresa.com.br")]        // too short
    [InlineData("_marcelo@empresa.com.br")]  // leading '_'
    [InlineData("jo12345@empresa.com.br")]   // too many digits
    [InlineData("bcdfgh@empresa.com.br")]    // no vowel
    [InlineData("ana.12@empresa.com.br")]    // half the characters are not letters
    [InlineData("pedroo@empresa.com.br")]    // doubled letter in a short local part
    [InlineData("maxxwell@empresa.com.br")]  // doubled rare letter
    public void HeuristicsRejectImplausibleLocalParts(string email)
    {
        Email_Verify verify = new Email_Verify();
        verify.Verification_Simple(email);
        Assert.False(verify.EMAIL_VERIFY_RESULT);
    }

    [Fact]
    public void PlaceholderAddressesAreFilteredOut()
    {
        Email_Verify verify = new Email_Verify();
        // A generic local part is rejected on a plausible domain, and a plausible local part is
        // rejected on test.com.
        verify.Verification_Simple("webmaster@empresa.com.br");
        Assert.False(verify.EMAIL_VERIFY_RESULT);
        verify.Verification_Simple("marcelo@test.com");
        Assert.False(verify.EMAIL_VERIFY_RESULT);
    }

    [Fact]
    public void UniqueRejectsLongExtensionsAtOnceAndAcceptsLaterThroughTheEngine()
    {
        Email_Verify verify = new Email_Verify();
        // The overlong extension is refused before the method returns: the finished flag is
        // already true and the verdict false, with no waiting.
        verify.Verification_Unique("marcelo@gmail.comdfdfd", false);
        Assert.True(verify.RESULTAT_UNIQUE_ANALYSE_FIN);
        Assert.False(verify.EMAIL_VERIFY_RESULT);

        verify = new Email_Verify();
        verify.Verification_Unique("marcelo@empresa.com", false);
        // Polls up to 250 times at 20 ms, about five seconds, for the background verdict.
        for (int i = 0; i < 250 && !verify.RESULTAT_UNIQUE_ANALYSE_FIN; i++) { Thread.Sleep(20); }
        Assert.True(verify.EMAIL_VERIFY_RESULT);
    }

    // Successive checks on one instance: each waits for its own verdict, and an engine rejection
    // after a valid address reads false.
    [Fact]
    public void UniqueOnTheSameInstanceGivesEachAddressItsOwnVerdict()
    {
        // Reusing one instance shows that each address gets its own verdict: the finished flag
        // left by the previous address does not stand in for the next one, and a false follows a
        // true.
        Email_Verify verify = new Email_Verify();
        foreach (var (email, valide) in new[] { ("marcelo@gmail.comdfdfd", false), ("marcelo@empresa.com", true), ("marcelo@empresa.c0m", false) })
        {
            verify.Verification_Unique(email, false);
            for (int i = 0; i < 250 && !verify.RESULTAT_UNIQUE_ANALYSE_FIN; i++) { Thread.Sleep(20); }
            Assert.Equal(valide, verify.EMAIL_VERIFY_RESULT);
        }
    }
}
