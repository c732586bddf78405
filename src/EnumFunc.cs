/*
 * Turns an enum value into display text, using its DescriptionAttribute text when one is declared
 * and its ToString name otherwise.
 */
using System;
using System.ComponentModel;

namespace PrilaTro
{
    public static class EnumFunc
    {
        //Get the enum description string
        public static string getEnumString(Enum value)
        {
            System.Reflection.FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
            // A value with no single matching field, such as a combined flags value or an
            // undefined number, falls back to its ToString text.
            if (fieldInfo == null)
            {
                return value.ToString();
            }

            DescriptionAttribute[] Attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (Attributes != null && Attributes.Length > 0)
            {
                return Attributes[0].Description;
            }

            return value.ToString();
        }
    }
}
