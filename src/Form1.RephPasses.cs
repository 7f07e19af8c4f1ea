/*
 * Rewrites the text in richTextBox2 so that a consonant carrying three trailing ར markers gets the
 * reph "र्" placed in front of it instead. Each method copies the text box into a StringBuilder,
 * runs a fixed set of literal Replace calls, and writes the result back, so the text box is the
 * only shared state. MoveRephAfterVowelSign covers a consonant followed by ि, े, ै, ो or ौ.
 * MoveRephAfterConsonant covers a bare consonant or one followed by ा, ी, ु, ू, ृ or ं. Because
 * the two sets of signs do not overlap, neither method's patterns can match what the other one
 * targets.
 */
using System;
using System.Windows.Forms;
using System.Collections;    //for using ArrayList
using System.Text;

namespace fontSearchRiceStringBulder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Replaces every consonant, vowel sign and "རརར" sequence with "र्" plus the same
        /// consonant and sign, for the 45 consonants and the five signs ि, े, ै, ो and ौ. That
        /// makes 225 literal Replace calls, grouped by sign. Text with no such sequence, including
        /// empty text, is written back unchanged. Only one sign may sit between the consonant and
        /// the markers: "कांརརར" matches no pattern here and keeps its markers.
        /// </summary>
        public void MoveRephAfterVowelSign()
        {
            // All replacements run on this in-memory copy, so the control is read once and
            // assigned once rather than 225 times.
            var aaaa = new StringBuilder(this.richTextBox2.Text);
            // StringBuilder.Replace rewrites every occurrence in one pass, so "पकिརརར" becomes
            // "पर्कि". The three markers are dropped, and the consonant and sign keep their order
            // behind the new "र्".
            aaaa.Replace("किརརར", "र्कि");
            aaaa.Replace("खिརརར", "र्खि");
            aaaa.Replace("गिརརར", "र्गि");
            aaaa.Replace("घिརརར", "र्घि");
            aaaa.Replace("ङिརརར", "र्ङि");
            aaaa.Replace("चिརརར", "र्चि");
            aaaa.Replace("छिརརར", "र्छि");
            aaaa.Replace("जिརརར", "र्जि");
            aaaa.Replace("झिརརར", "र्झि");
            aaaa.Replace("ञिརརར", "र्ञि");
            aaaa.Replace("टिརརར", "र्टि");
            aaaa.Replace("ठिརརར", "र्ठि");
            aaaa.Replace("डिརརར", "र्डि");
            aaaa.Replace("ढिརརར", "र्ढि");
            aaaa.Replace("णिརརར", "र्णि");
            aaaa.Replace("तिརརར", "र्ति");
            aaaa.Replace("थिརརར", "र्थि");
            aaaa.Replace("दिརརར", "र्दि");
            aaaa.Replace("धिརརར", "र्धि");
            aaaa.Replace("निརརར", "र्नि");
            aaaa.Replace("ऩिརརར", "र्ऩि");
            aaaa.Replace("पिརརར", "र्पि");
            aaaa.Replace("फिརརར", "र्फि");
            aaaa.Replace("बिརརར", "र्बि");
            aaaa.Replace("भिརརར", "र्भि");
            aaaa.Replace("मिརརར", "र्मि");
            aaaa.Replace("यिརརར", "र्यि");
            aaaa.Replace("रिརརར", "र्रि");
            aaaa.Replace("ऱिརརར", "र्ऱि");
            aaaa.Replace("लिརརར", "र्लि");
            aaaa.Replace("ळिརརར", "र्ळि");
            aaaa.Replace("ऴिརརར", "र्ऴि");
            aaaa.Replace("विརརར", "र्वि");
            aaaa.Replace("शिརརར", "र्शि");
            aaaa.Replace("षिརརར", "र्षि");
            aaaa.Replace("सिརརར", "र्सि");
            aaaa.Replace("हिརརར", "र्हि");
            // The nukta forms come after the plain consonants for each sign. Order does not change
            // the result: no replacement text contains ར, so no pattern can match the output of
            // another.
            aaaa.Replace("क़िརརར", "र्क़ि");
            aaaa.Replace("ख़िརརར", "र्ख़ि");
            aaaa.Replace("ग़िརརར", "र्ग़ि");
            aaaa.Replace("ज़िརརར", "र्ज़ि");
            aaaa.Replace("ड़िརརར", "र्ड़ि");
            aaaa.Replace("ढ़िརརར", "र्ढ़ि");
            aaaa.Replace("फ़िརརར", "र्फ़ि");
            aaaa.Replace("य़िརརར", "र्य़ि");
            // Same 45 consonants with the sign े, in the same order as the ि group above.
            aaaa.Replace("केརརར", "र्के");
            aaaa.Replace("खेརརར", "र्खे");
            aaaa.Replace("गेརརར", "र्गे");
            aaaa.Replace("घेརརར", "र्घे");
            aaaa.Replace("ङेརརར", "र्ङे");
            aaaa.Replace("चेརརར", "र्चे");
            aaaa.Replace("छेརརར", "र्छे");
            aaaa.Replace("जेརརར", "र्जे");
            aaaa.Replace("झेརརར", "र्झे");
            aaaa.Replace("ञेརརར", "र्ञे");
            aaaa.Replace("टेརརར", "र्टे");
            aaaa.Replace("ठेརརར", "र्ठे");
            aaaa.Replace("डेརརར", "र्डे");
            aaaa.Replace("ढेརརར", "र्ढे");
            aaaa.Replace("णेརརར", "र्णे");
            aaaa.Replace("तेརརར", "र्ते");
            aaaa.Replace("थेརརར", "र्थे");
            aaaa.Replace("देརརར", "र्दे");
            aaaa.Replace("धेརརར", "र्धे");
            aaaa.Replace("नेརརར", "र्ने");
            aaaa.Replace("ऩेརརར", "र्ऩे");
            aaaa.Replace("पेརརར", "र्पे");
            aaaa.Replace("फेརརར", "र्फे");
            aaaa.Replace("बेརརར", "र्बे");
            aaaa.Replace("भेརརར", "र्भे");
            aaaa.Replace("मेརརར", "र्मे");
            aaaa.Replace("येརརར", "र्ये");
            aaaa.Replace("रेརརར", "र्रे");
            aaaa.Replace("ऱेརརར", "र्ऱे");
            aaaa.Replace("लेརརར", "र्ले");
            aaaa.Replace("ळेརརར", "र्ळे");
            aaaa.Replace("ऴेརརར", "र्ऴे");
            aaaa.Replace("वेརརར", "र्वे");
            aaaa.Replace("शेརརར", "र्शे");
            aaaa.Replace("षेརརར", "र्षे");
            aaaa.Replace("सेརརར", "र्से");
            aaaa.Replace("हेརརར", "र्हे");
            aaaa.Replace("क़ेརརར", "र्क़े");
            aaaa.Replace("ख़ेརརར", "र्ख़े");
            aaaa.Replace("ग़ेརརར", "र्ग़े");
            aaaa.Replace("ज़ेརརར", "र्ज़े");
            aaaa.Replace("ड़ेརརར", "र्ड़े");
            aaaa.Replace("ढ़ेརརར", "र्ढ़े");
            aaaa.Replace("फ़ेརརར", "र्फ़े");
            aaaa.Replace("य़ेརརར", "र्य़े");
            // Same 45 consonants with the sign ै.
            aaaa.Replace("कैརརར", "र्कै");
            aaaa.Replace("खैརརར", "र्खै");
            aaaa.Replace("गैརརར", "र्गै");
            aaaa.Replace("घैརརར", "र्घै");
            aaaa.Replace("ङैརརར", "र्ङै");
            aaaa.Replace("चैརརར", "र्चै");
            aaaa.Replace("छैརརར", "र्छै");
            aaaa.Replace("जैརརར", "र्जै");
            aaaa.Replace("झैརརར", "र्झै");
            aaaa.Replace("ञैརརར", "र्ञै");
            aaaa.Replace("टैརརར", "र्टै");
            aaaa.Replace("ठैརརར", "र्ठै");
            aaaa.Replace("डैརརར", "र्डै");
            aaaa.Replace("ढैརརར", "र्ढै");
            aaaa.Replace("णैརརར", "र्णै");
            aaaa.Replace("तैརརར", "र्तै");
            aaaa.Replace("थैརརར", "र्थै");
            aaaa.Replace("दैརརར", "र्दै");
            aaaa.Replace("धैརརར", "र्धै");
            aaaa.Replace("नैརརར", "र्नै");
            aaaa.Replace("ऩैརརར", "र्ऩै");
            aaaa.Replace("पैརརར", "र्पै");
            aaaa.Replace("फैརརར", "र्फै");
            aaaa.Replace("बैརརར", "र्बै");
            aaaa.Replace("भैརརར", "र्भै");
            aaaa.Replace("मैརརར", "र्मै");
            aaaa.Replace("यैརརར", "र्यै");
            aaaa.Replace("रैརརར", "र्रै");
            aaaa.Replace("ऱैརརར", "र्ऱै");
            aaaa.Replace("लैརརར", "र्लै");
            aaaa.Replace("ळैརརར", "र्ळै");
            aaaa.Replace("ऴैརརར", "र्ऴै");
            aaaa.Replace("वैརརར", "र्वै");
            aaaa.Replace("शैརརར", "र्शै");
            aaaa.Replace("षैརརར", "र्षै");
            aaaa.Replace("सैརརར", "र्सै");
            aaaa.Replace("हैརརར", "र्है");
            aaaa.Replace("क़ैརརར", "र्क़ै");
            aaaa.Replace("ख़ैརརར", "र्ख़ै");
            aaaa.Replace("ग़ैརརར", "र्ग़ै");
            aaaa.Replace("ज़ैརརར", "र्ज़ै");
            aaaa.Replace("ड़ैརརར", "र्ड़ै");
            aaaa.Replace("ढ़ैརརར", "र्ढ़ै");
            aaaa.Replace("फ़ैརརར", "र्फ़ै");
            aaaa.Replace("य़ैརརར", "र्य़ै");
            // Same 45 consonants with the sign ो.
            aaaa.Replace("कोརརར", "र्को");
            aaaa.Replace("खोརརར", "र्खो");
            aaaa.Replace("गोརརར", "र्गो");
            aaaa.Replace("घोརརར", "र्घो");
            aaaa.Replace("ङोརརར", "र्ङो");
            aaaa.Replace("चोརརར", "र्चो");
            aaaa.Replace("छोརརར", "र्छो");
            aaaa.Replace("जोརརར", "र्जो");
            aaaa.Replace("झोརརར", "र्झो");
            aaaa.Replace("ञोརརར", "र्ञो");
            aaaa.Replace("टोརརར", "र्टो");
            aaaa.Replace("ठोརརར", "र्ठो");
            aaaa.Replace("डोརརར", "र्डो");
            aaaa.Replace("ढोརརར", "र्ढो");
            aaaa.Replace("णोརརར", "र्णो");
            aaaa.Replace("तोརརར", "र्तो");
            aaaa.Replace("थोརརར", "र्थो");
            aaaa.Replace("दोརརར", "र्दो");
            aaaa.Replace("धोརརར", "र्धो");
            aaaa.Replace("नोརརར", "र्नो");
            aaaa.Replace("ऩोརརར", "र्ऩो");
            aaaa.Replace("पोརརར", "र्पो");
            aaaa.Replace("फोརརར", "र्फो");
            aaaa.Replace("बोརརར", "र्बो");
            aaaa.Replace("भोརརར", "र्भो");
            aaaa.Replace("मोརརར", "र्मो");
            aaaa.Replace("योརརར", "र्यो");
            aaaa.Replace("रोརརར", "र्रो");
            aaaa.Replace("ऱोརརར", "र्ऱो");
            aaaa.Replace("लोརརར", "र्लो");
            aaaa.Replace("ळोརརར", "र्ळो");
            aaaa.Replace("ऴोརརར", "र्ऴो");
            aaaa.Replace("वोརརར", "र्वो");
            aaaa.Replace("शोརརར", "र्शो");
            aaaa.Replace("षोརརར", "र्षो");
            aaaa.Replace("सोརརར", "र्सो");
            aaaa.Replace("होརརར", "र्हो");
            aaaa.Replace("क़ोརརར", "र्क़ो");
            aaaa.Replace("ख़ोརརར", "र्ख़ो");
            aaaa.Replace("ग़ोརརར", "र्ग़ो");
            aaaa.Replace("ज़ोརརར", "र्ज़ो");
            aaaa.Replace("ड़ोརརར", "र्ड़ो");
            aaaa.Replace("ढ़ोརརར", "र्ढ़ो");
            aaaa.Replace("फ़ोརརར", "र्फ़ो");
            aaaa.Replace("य़ोརརར", "र्य़ो");
            // Same 45 consonants with the sign ौ, the last of the five groups.
            aaaa.Replace("कौརརར", "र्कौ");
            aaaa.Replace("खौརརར", "र्खौ");
            aaaa.Replace("गौརརར", "र्गौ");
            aaaa.Replace("घौརརར", "र्घौ");
            aaaa.Replace("ङौརརར", "र्ङौ");
            aaaa.Replace("चौརརར", "र्चौ");
            aaaa.Replace("छौརརར", "र्छौ");
            aaaa.Replace("जौརརར", "र्जौ");
            aaaa.Replace("झौརརར", "र्झौ");
            aaaa.Replace("ञौརརར", "र्ञौ");
            aaaa.Replace("टौརརར", "र्टौ");
            aaaa.Replace("ठौརརར", "र्ठौ");
            aaaa.Replace("डौརརར", "र्डौ");
            aaaa.Replace("ढौརརར", "र्ढौ");
            aaaa.Replace("णौརརར", "र्णौ");
            aaaa.Replace("तौརརར", "र्तौ");
            aaaa.Replace("थौརརར", "र्थौ");
            aaaa.Replace("दौརརར", "र्दौ");
            aaaa.Replace("धौརརར", "र्धौ");
            aaaa.Replace("नौརརར", "र्नौ");
            aaaa.Replace("ऩौརརར", "र्ऩौ");
            aaaa.Replace("पौརརར", "र्पौ");
            aaaa.Replace("फौརརར", "र्फौ");
            aaaa.Replace("बौརརར", "र्बौ");
            aaaa.Replace("भौརརར", "र्भौ");
            aaaa.Replace("मौརརར", "र्मौ");
            aaaa.Replace("यौརརར", "र्यौ");
            aaaa.Replace("रौརརར", "र्रौ");
            aaaa.Replace("ऱौརརར", "र्ऱौ");
            aaaa.Replace("लौརརར", "र्लौ");
            aaaa.Replace("ळौརརར", "र्ळौ");
            aaaa.Replace("ऴौརརར", "र्ऴौ");
            aaaa.Replace("वौརརར", "र्वौ");
            aaaa.Replace("शौརརར", "र्शौ");
            aaaa.Replace("षौརརར", "र्षौ");
            aaaa.Replace("सौརརར", "र्सौ");
            aaaa.Replace("हौརརར", "र्हौ");
            aaaa.Replace("क़ौརརར", "र्क़ौ");
            aaaa.Replace("ख़ौརརར", "र्ख़ौ");
            aaaa.Replace("ग़ौརརར", "र्ग़ौ");
            aaaa.Replace("ज़ौརརར", "र्ज़ौ");
            aaaa.Replace("ड़ौརརར", "र्ड़ौ");
            aaaa.Replace("ढ़ौརརར", "र्ढ़ौ");
            aaaa.Replace("फ़ौརརར", "र्फ़ौ");
            aaaa.Replace("य़ौརརར", "र्य़ौ");
            // Assigning Text replaces the whole contents of the control with the rewritten string.
            richTextBox2.Text = aaaa.ToString();


        }

        /// <summary>
        /// Moves the reph markers that MoveRephAfterVowelSign leaves to the front. A consonant from
        /// MoveRephAfterVowelSign's list, bare or followed by ा, ी, ु, ू, ृ or ं, and then three ར
        /// markers gets "र्" in front instead: "धमརརར" becomes "धर्म" and "कामाརརར" becomes "कार्मा".
        /// </summary>
        public void MoveRephAfterConsonant()
        {
            // These are the same 45 consonants, in the same order, as each group in
            // MoveRephAfterVowelSign. A consonant missing from this array is never rewritten, even
            // when markers follow it.
            string[] consonants = {
                "क", "ख", "ग", "घ", "ङ", "च", "छ", "ज", "झ", "ञ", "ट", "ठ", "ड", "ढ", "ण", "त",
                "थ", "द", "ध", "न", "ऩ", "प", "फ", "ब", "भ", "म", "य", "र", "ऱ", "ल", "ळ", "ऴ",
                "व", "श", "ष", "स", "ह", "क़", "ख़", "ग़", "ज़", "ड़", "ढ़", "फ़", "य़" };
            // The empty string stands for a bare consonant directly followed by the markers. These
            // seven signs times 45 consonants give 315 patterns, none of which end in ि, े, ै, ो
            // or ौ.
            string[] signs = { "", "ा", "ी", "ु", "ू", "ृ", "ं" };
            // As in MoveRephAfterVowelSign, the control is read once and all patterns are applied
            // to this copy.
            var aaaa = new StringBuilder(this.richTextBox2.Text);
            // The loop order does not affect the output. Each pattern ends in "རརར" and no
            // replacement contains ར, so an earlier replacement can neither create nor hide a
            // later match.
            foreach (string consonant in consonants)
            {
                // The bare form "" is tried first. It only matches when the markers come right
                // after the consonant, so "माརརར" is left for the ा pass.
                foreach (string sign in signs)
                {
                    // For "कामाརརར", the pass for म with "" finds "मརརར" nowhere. The pass for म
                    // with ा turns "माརརར" into "र्मा", giving "कार्मा".
                    aaaa.Replace(consonant + sign + "རརར", "र्" + consonant + sign);
                }
            }
            // Writes the rewritten text back, replacing the whole contents of the control.
            richTextBox2.Text = aaaa.ToString();
        }
    }
}
