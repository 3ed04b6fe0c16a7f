/*
 * Converts between WCF MessageVersion values and text as a TypeConverter. ConvertFrom and
 * ConvertTo use the same eight StringTable ids pairwise, so text produced by ConvertTo converts
 * back through ConvertFrom to the version of the same id. Unknown text or versions throw
 * ArgumentOutOfRangeException, and other source or target types fall through to TypeConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.ServiceModel.Channels;

internal sealed class MessageVersionConverter : TypeConverter
{
    public MessageVersionConverter()
    {
    }

    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
        if (typeof(string) == sourceType)
        {
            return true;
        }
        return base.CanConvertFrom(context, sourceType);
    }

    /// <summary>
    /// Only InstanceDescriptor is added here; the base TypeConverter already reports string
    /// targets, and ConvertTo handles only the string case itself.
    /// </summary>
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        if (typeof(InstanceDescriptor) == destinationType)
        {
            return true;
        }
        return base.CanConvertTo(context, destinationType);
    }

    /// <summary>
    /// Compares the text by exact, case-sensitive equality against each StringTable entry in turn
    /// and returns the first matching version; null or non-string values go to the base converter.
    /// </summary>
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        if (!(value is string))
        {
            return base.ConvertFrom(context, culture, value);
        }

        string text = (string)value;
        if (text == StringTable.GetString(503630901))
        {
            return MessageVersion.Soap11WSAddressing10;
        }
        if (text == StringTable.GetString(503630864))
        {
            return MessageVersion.Soap12WSAddressing10;
        }
        if (text == StringTable.GetString(503631099))
        {
            return MessageVersion.Soap11WSAddressingAugust2004;
        }
        if (text == StringTable.GetString(503631070))
        {
            return MessageVersion.Soap12WSAddressingAugust2004;
        }
        if (text == StringTable.GetString(503631025))
        {
            return MessageVersion.Soap11;
        }
        if (text == StringTable.GetString(503630990))
        {
            return MessageVersion.Soap12;
        }
        if (text == StringTable.GetString(503631003))
        {
            return MessageVersion.None;
        }
        if (text == StringTable.GetString(503630998))
        {
            return MessageVersion.Default;
        }
        // No entry matched, so the text is rejected with ArgumentOutOfRangeException carrying a
        // StringTable message.
        throw new ArgumentOutOfRangeException(StringTable.GetString(503630974));
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        // Anything other than a MessageVersion converted to string, including a request for an
        // InstanceDescriptor target, is handed to the base ConvertTo.
        if (!(typeof(string) == destinationType && value is MessageVersion))
        {
            return base.ConvertTo(context, culture, value, destinationType);
        }

        MessageVersion version = (MessageVersion)value;
        // Default is tested first, so a value equal to MessageVersion.Default gets Default's text
        // even if it would also equal a later case.
        if (version == MessageVersion.Default)
        {
            return StringTable.GetString(503630998);
        }
        if (version == MessageVersion.Soap11WSAddressing10)
        {
            return StringTable.GetString(503630901);
        }
        if (version == MessageVersion.Soap12WSAddressing10)
        {
            return StringTable.GetString(503630864);
        }
        if (version == MessageVersion.Soap11WSAddressingAugust2004)
        {
            return StringTable.GetString(503631099);
        }
        if (version == MessageVersion.Soap12WSAddressingAugust2004)
        {
            return StringTable.GetString(503631070);
        }
        if (version == MessageVersion.Soap11)
        {
            return StringTable.GetString(503631025);
        }
        if (version == MessageVersion.Soap12)
        {
            return StringTable.GetString(503630990);
        }
        if (version == MessageVersion.None)
        {
            return StringTable.GetString(503631003);
        }
        throw new ArgumentOutOfRangeException(StringTable.GetString(503630974));
    }
}
