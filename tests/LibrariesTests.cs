/*
 * Checks the string encryption helpers from encrlib: TripleDES output is deterministic and
 * round-trips, AES round-trips, and decrypting text that was never encrypted gives it back as it
 * was.
 */
using encrlib;
using Xunit;

namespace xnoter.Tests
{
    public class LibrariesTests
    {
        [Fact]
        public void TripleDesIsDeterministicAndRoundTrips()
        {
            string stored = Encrypter.TripleDESEncrypt("Shopping list");
            Assert.NotEqual("Shopping list", stored);
            Assert.Equal(stored, Encrypter.TripleDESEncrypt("Shopping list"));
            // One trailing space changes the ciphertext, so equal ciphertexts mean equal plain
            // texts, which is what lets a note be looked up by its encrypted title.
            Assert.NotEqual(stored, Encrypter.TripleDESEncrypt("Shopping list "));
            Assert.Equal("Shopping list", Encrypter.TripleDESDecrypt(stored));
            Assert.Equal("", Encrypter.TripleDESDecrypt(Encrypter.TripleDESEncrypt("")));
            Assert.Equal("ñandú – 日本", Encrypter.TripleDESDecrypt(Encrypter.TripleDESEncrypt("ñandú – 日本")));
        }

        [Fact]
        public void AesRoundTrips()
        {
            string stored = Encrypter.AESEncrypt("s3cret");
            Assert.NotEqual("s3cret", stored);
            Assert.Equal("s3cret", Encrypter.AESDecrypt(stored));
            Assert.Equal("", Encrypter.AESDecrypt(Encrypter.AESEncrypt("")));
        }

        [Fact]
        public void NeverEncryptedValuesComeBackUnchanged()
        {
            // A dash and a short plain word go through decryption unchanged instead of throwing.
            Assert.Equal("-", Encrypter.TripleDESDecrypt("-"));
            Assert.Equal("", Encrypter.AESDecrypt(""));
            Assert.Equal("0x00001 (1)", Encrypter.AESDecrypt("0x00001 (1)"));
            Assert.Equal("abcd", Encrypter.TripleDESDecrypt("abcd"));
        }
    }
}
