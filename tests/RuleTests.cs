using Xunit;

namespace fontSearchRiceStringBulder.Tests
{
    public class RuleTests
    {
        [Fact]
        public void TheCleanUpPassesRunInOrder()
        {
            using (Form1 form = Dialogs.Open())
            {
                // MoveShortIAfterConsonant moves ि behind क before MoveRephAfterVowelSign takes the
                // marker after it; "+" goes after each of the first three passes.
                form.richTextBox2.Text = "िक+རརར";

                form.RunCleanUpPasses();

                Assert.Equal("र्कि", form.richTextBox2.Text);
            }
        }

        [Fact]
        public void TheCleanUpPassesTakeTheLongerClusterFirst()
        {
            using (Form1 form = Dialogs.Open())
            {
                // क्ष loses its aa sign like the other consonants, though ष alone keeps it.
                form.richTextBox2.Text = "क्ष्ा";
                form.RunCleanUpPasses();
                Assert.Equal("क्ष", form.richTextBox2.Text);

                // ि goes after the nukta letter, not between the letter and its nukta.
                form.richTextBox2.Text = "िक़";
                form.RunCleanUpPasses();
                Assert.Equal("क़ि", form.richTextBox2.Text);
            }
        }

        [Fact]
        public void Translet1KeepsWhatEarlierRowsPutOut()
        {
            // K gives ྭ, which no later row rewrites; I keeps its first row's ྙ.
            Assert.Equal("ྭྙ", new Translet1().ConvertLTibetanToUnicode("KI"));
        }
    }
}
