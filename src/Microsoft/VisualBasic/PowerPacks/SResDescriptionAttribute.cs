/*
 * Two attributes that are given a resource key instead of literal text and resolve it through
 * SRes. The description attribute replaces its stored value with the looked-up string the first
 * time Description is read. The category attribute does the same through CategoryAttribute's
 * localization hook.
 */
using System;
using System.ComponentModel;

namespace Microsoft.VisualBasic.PowerPacks
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class SResDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Set once the key has been resolved; after that the stored value is the looked-up text,
        /// which must not be looked up again as a key.
        /// </summary>
        private bool m_Replaced;

        public SResDescriptionAttribute(string description)
            : base(description)
        {
        }

        public override string Description
        {
            get
            {
                if (!m_Replaced)
                {
                    m_Replaced = true;
                    // At this point base.Description still returns the resource key given to the
                    // constructor.
                    DescriptionValue = SRes.GetString(base.Description);
                }
                return base.Description;
            }
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    internal sealed class SResCategoryAttribute : CategoryAttribute
    {
        public SResCategoryAttribute(string category)
            : base(category)
        {
        }

        protected override string GetLocalizedString(string value)
        {
            return SRes.GetString(value);
        }
    }
}
