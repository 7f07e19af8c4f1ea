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
                // ttt moves ि behind क before ttt3 takes the marker after it; "+" goes after each of
                // the first three passes.
                form.richTextBox2.Text = "िक+རརར";

                form.all();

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
                form.all();
                Assert.Equal("क्ष", form.richTextBox2.Text);

                // ि goes after the nukta letter, not between the letter and its nukta.
                form.richTextBox2.Text = "िक़";
                form.all();
                Assert.Equal("क़ि", form.richTextBox2.Text);
            }
        }

        [Fact]
        public void Translet1KeepsWhatEarlierRowsPutOut()
        {
            // K gives ྭ, which no later row rewrites; I keeps its first row's ྙ.
            Assert.Equal("ྭྙ", new Translet1().ConvertTextToLTibetan("KI"));
        }
    }
}
