/*
 * Fifteen tap handlers each flip one text block between a label naming two foods joined by a plus
 * sign and a short phrase about eating them together. No field records which side is showing, so
 * the block's current Text is the only state. If the text equals the pair label, the handler swaps
 * in the phrase. Any other text, including whatever the block first shows, is replaced by the pair
 * label. Each handler touches only its own block, so taps on different blocks never affect each
 * other.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace FenveLor
{
    public partial class FoodPage : PhoneApplicationPage
    {
        public FoodPage()
        {
            // Creates the named text blocks that the tap handlers read and write; those fields are
            // unset until this call runs.
            InitializeComponent();
        }

        /// <summary>
        /// The pair literal appears twice here, once in the comparison and once in the else branch,
        /// and both copies must match exactly. If the else branch set a string that failed the
        /// comparison, every later tap would set that same string again and the phrase would never
        /// show.
        /// </summary>
        private void textBlock1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // String == is an exact ordinal comparison, so a stray space or a different plus
            // character makes the block count as not showing the pair.
            if(textBlock1.Text=="鸡蛋+糖精")
            {
                textBlock1.Text="一起吃易中毒";
            } 
            else 
            {
                // Reached from the phrase and also from any unexpected text, so one tap always
                // brings the block back to the pair label.
                textBlock1.Text="鸡蛋+糖精";
            }
        }

        private void textBlock2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock2.Text=="豆腐+蜂蜜")
            {
                textBlock2.Text="一起吃易耳聋";
            } 
            else 
            {
                textBlock2.Text="豆腐+蜂蜜";
            }
        }

        private void textBlock3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock3.Text=="海带+猪血")
            {
                textBlock3.Text="一起吃易便秘";
            } 
            else 
            {
                textBlock3.Text="海带+猪血";
            }
        }

        private void textBlock4_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock4.Text=="土豆+香蕉")
            {
                textBlock4.Text="一起吃易生雀斑";
            } 
            else 
            {
                textBlock4.Text="土豆+香蕉";
            }
        }

        /// <summary>
        /// Shows the same phrase as textBlock6; this is harmless because each handler compares
        /// against its own pair label, not the phrase.
        /// </summary>
        private void textBlock5_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock5.Text=="牛肉+红糖")
            {
                textBlock5.Text="一起吃易腹胀";
            }
            else
            {
                textBlock5.Text="牛肉+红糖";
            }
        }

        private void textBlock6_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock6.Text=="羊肉+田螺")
            {
                textBlock6.Text="一起吃易腹胀";
            } 
            else 
            {
                textBlock6.Text="羊肉+田螺";
            }
        }

        private void textBlock7_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock7.Text=="芹菜+兔肉")
            {
                textBlock7.Text="一起吃易脱发";
            } 
            else 
            {
                textBlock7.Text="芹菜+兔肉";
            }
        }

        private void textBlock8_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock8.Text=="螃蟹+柿子")
            {
                textBlock8.Text="一起吃易腹泻";
            } 
            else 
            {
                textBlock8.Text="螃蟹+柿子";
            }
        }

        private void textBlock9_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock9.Text=="鹅肉+鸭梨")
            {
                textBlock9.Text="一起吃易伤肾";
            } 
            else 
            {
                textBlock9.Text="鹅肉+鸭梨";
            }
        }

        private void textBlock10_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock10.Text=="洋葱+蜂蜜")
            {
                textBlock10.Text="一起吃易伤眼睛";
            } 
            else 
            {
                textBlock10.Text="洋葱+蜂蜜";
            }
        }

        private void textBlock11_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock11.Text=="黑鱼+茄子")
            {
                textBlock11.Text="一起吃易腹痛";
            } 
            else 
            {
                textBlock11.Text="黑鱼+茄子";
            }
        }

        /// <summary>
        /// The phrase repeats textBlock1's. Only the pair label decides the branch, so the shared
        /// wording has no effect.
        /// </summary>
        private void textBlock12_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock12.Text=="甲鱼+苋菜")
            {
                textBlock12.Text="一起吃易中毒";
            } 
            else 
            {
                textBlock12.Text="甲鱼+苋菜";
            }
        }

        private void textBlock13_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock13.Text=="皮蛋+红糖")
            {
                textBlock13.Text="一起吃易呕吐";
            } 
            else 
            {
                textBlock13.Text="皮蛋+红糖";
            }
        }

        private void textBlock14_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock14.Text=="人参+萝卜")
            {
                textBlock14.Text="一起吃易积食滞气";
            } 
            else 
            {
                textBlock14.Text="人参+萝卜";
            }
        }

        /// <summary>
        /// As with the other handlers, two taps return the block to where it started: pair label,
        /// then phrase, then pair label.
        /// </summary>
        private void textBlock15_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if(textBlock15.Text=="红薯+柿子")
            {
                textBlock15.Text="一起吃易生结石";
            } 
            else 
            {
                textBlock15.Text="红薯+柿子";
            }
        }
    }
}
