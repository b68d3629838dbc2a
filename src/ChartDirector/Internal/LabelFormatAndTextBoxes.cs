/*
 * Holds a label's value, text and prefix flags, plus two text-box variants that change how the
 * angle and the maximum width are resolved. LabelFormat.ParseLabel turns leading '-' and '~'
 * markers into flag bits and keeps the remaining text. AngledTextBox falls back to its own angle
 * when the base reports a sentinel, and WidthLimitedTextBox follows a chain of default boxes to
 * find a width.
 */
namespace ChartDirector.Internal
{
    internal class LabelFormat
    {
        /// <summary>
        /// Bit flags combined in flags. ParseLabel sets the first three from the label prefix, and
        /// Parsed marks that ParseLabel has run.
        /// </summary>
        internal const int DashPrefix = 1;
        internal const int TildePrefix = 2;
        internal const int TildeAfterPrefix = 4;
        internal const int ExplicitFlag = 8;
        internal const int Parsed = 0x10;
        private double amount;
        private string labelText;
        private int flags;
        private int index = 0;
        private TextBoxImpl2 owner = null;

        /// <summary>
        /// A value of -1.7E+308 is stored as 1.7E+308 with DashPrefix set, so the two sentinels
        /// collapse into one amount.
        /// </summary>
        internal LabelFormat(double value, int flags)
        {
            if (value == -1.7E+308)
            {
                value = 1.7E+308;
                flags = flags | 1;
            }
            this.amount = value;
            this.labelText = null;
            this.flags = flags;
        }

        internal bool HasFlag(int flag)
        {
            return ((this.flags & flag) != 0);
        }

        internal int GetFlags()
        {
            return this.flags;
        }

        /// <summary>
        /// Examples: "-abc" sets DashPrefix and keeps "abc"; "~~abc" sets TildePrefix and
        /// TildeAfterPrefix and keeps "abc"; "-\~abc" keeps "~abc" with the backslash dropped;
        /// "\-abc" keeps "-abc" with no flag. A null or empty label sets TildePrefix, and a lone
        /// "-" or "~" leaves no text.
        /// </summary>
        internal void ParseLabel(string text)
        {
            if (NumericUtil.IsNullOrEmptyString(text))
            {
                this.flags = this.flags | 2;
            }
            else
            {
                char c = text[0];
                if ((c == '-') || (c == '~'))
                {
                    this.flags = this.flags | ((c != '-') ? 2 : 1);
                    if (text.Length <= 1)
                    {
                        text = null;
                    }
                    else
                    {
                        char ch2 = text[1];
                        if (ch2 == '~')
                        {
                            this.flags = this.flags | 4;
                            text = text.Substring(2);
                        }
                        else if ((ch2 == '\\') && ((text.Length > 2) && (text[2] == '~')))
                        {
                            text = text.Substring(2);
                        }
                        else
                        {
                            text = text.Substring(1);
                        }
                    }
                }
                else if ((c == '\\') && (text.Length > 1))
                {
                    char ch3 = text[1];
                    if ((ch3 == '-') || (ch3 == '~'))
                    {
                        text = text.Substring(1);
                    }
                }
            }
            // Parsed is set on every path, and an empty result is stored as null.
            this.flags = this.flags | 0x10;
            this.labelText = NumericUtil.IsNullOrEmptyString(text) ? null : text;
        }

        internal void SetOwner(TextBoxImpl2 owner)
        {
            this.owner = owner;
        }

        internal void SetIndex(int index)
        {
            this.index = index;
        }

        internal void AddFlags(int flags)
        {
            this.flags = this.flags | flags;
        }

        internal TextBoxImpl2 GetOwner()
        {
            return this.owner;
        }

        internal int GetIndex()
        {
            return this.index;
        }

        /// <summary>
        /// Blank requires no text, the 1.7E+308 amount and TildePrefix all together.
        /// </summary>
        internal bool IsBlank()
        {
            return (NumericUtil.IsNullOrEmptyString(this.labelText) && (this.amount == 1.7E+308)) && this.HasFlag(2);
        }

        internal double GetAmount()
        {
            return this.amount;
        }

        /// <summary>
        /// The copy keeps amount, flags, text and index, but not the owner.
        /// </summary>
        internal LabelFormat Clone()
        {
            return new LabelFormat(this.amount, this.flags) { labelText = this.labelText, index = this.index };
        }

        internal string GetLabelText()
        {
            return this.labelText;
        }
    }

    internal class AngledTextBox : TextBoxImpl2
    {
        /// <summary>
        /// When base.getTextAngle returns this value, this box's own angle applies instead.
        /// </summary>
        internal const double UnsetAngleSentinel = 0.000135792468;
        private double angle;

        internal AngledTextBox(DrawArea area) : base(area)
        {
        }

        /// <summary>
        /// Stores the angle wrapped by 360 through PositiveModuloDouble, and invalidates only when
        /// the effective angle changes, so no redraw happens while the base value overrides it.
        /// </summary>
        internal void SetAngle(double value)
        {
            double num = this.getTextAngle();
            this.angle = NumericUtil.PositiveModuloDouble(value, 360.0);
            if (num != this.getTextAngle())
            {
                base.invalidate();
            }
        }

        internal override double getTextAngle()
        {
            double num = base.getTextAngle();
            return ((num != 0.000135792468) ? num : this.angle);
        }
    }

    internal class WidthLimitedTextBox : TextBoxImpl2
    {
        internal WidthLimitedTextBox(DrawArea area) : base(area)
        {
        }

        /// <summary>
        /// Skips along the default chain past boxes whose maxWidth is -2147483647. The box found
        /// supplies its width only if that width is positive and the box is not its own default;
        /// otherwise a positive user width is used, else int.MaxValue.
        /// </summary>
        internal override int getMaxWidth()
        {
            TextBoxImpl2 impl2;
            for (impl2 = this; impl2.maxWidth == -2147483647; impl2 = impl2.getDefault())
            {
            }
            return (((impl2 != impl2.getDefault()) && (impl2.maxWidth > 0)) ? impl2.maxWidth : (((base.getUserWidth() > 0) ? base.getUserWidth() : 0x7fffffff)));
        }
    }
}
