/*
 * Turns strings with <b>…</b> markers into WPF inline content and places it in a TextBlock.
 * Highlighter converts a bound string into a Span of Runs with the marked parts in bold. The
 * FormattedText attached property then makes such an Inline the TextBlock's only inline, so a
 * binding can pass text through the converter into that property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;

namespace Solnolia.Controls.RenamePreview
{
    /// <summary>
    /// This is a one-way converter: ConvertBack throws NotSupportedException, so it can only serve
    /// bindings that never write back.
    /// </summary>
    public class Highlighter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // A Span is returned even for null or non-string input; that input yields an empty
            // Span, not null.
            var span = new Span();
            var text = value as string;
            if (text != null)
            {
                var nNextIndex = 0;
                var bEndOfText = false;
                while (!bEndOfText)
                {
                    // Scanning is ordinal and does not nest. For "ab<b>cd</b>e", "<b>" is found at
                    // 2 and "ab" is added; "</b>" is found at 7, bold "cd" (Substring(5, 2)) is
                    // added and the next index becomes 11; the next pass finds no tag and adds
                    // "e".
                    var index = text.IndexOf("<b>", nNextIndex, StringComparison.Ordinal);
                    if (index > -1) 
                    {
                        if( index - nNextIndex > 0)
                            span.Inlines.Add(new Run( text.Substring(nNextIndex, index - nNextIndex)));
                        var nClose = text.IndexOf("</b>", index, StringComparison.Ordinal);
                        if (nClose > -1)
                        {
                            span.Inlines.Add(new Run(text.Substring(index + 3, nClose - index - 3)) { FontWeight = System.Windows.FontWeights.Bold });
                            nNextIndex = nClose + 4;
                        }
                        else
                        {
                            // When an opening tag has no closing tag, everything from the current
                            // position on is added as plain text, including the tag characters.
                            if (text.Length - nNextIndex > 0)
                                span.Inlines.Add(new Run(text.Substring(nNextIndex, text.Length - nNextIndex)));
                            bEndOfText = true;
                        }
                    }
                    else
                    {
                        if (text.Length - nNextIndex > 0)
                            span.Inlines.Add(new Run(text.Substring(nNextIndex, text.Length - nNextIndex)));
                        bEndOfText = true;
                    }
                }
            }
            return span;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    public static class TextBlockEx
    {
        public static readonly DependencyProperty FormattedTextProperty = DependencyProperty.RegisterAttached(
            "FormattedText", typeof(Inline), typeof(TextBlockEx), new PropertyMetadata(null, OnFormattedTextChanged));

        public static Inline GetFormattedText(DependencyObject obj)
        {
            return (Inline) obj.GetValue(FormattedTextProperty);
        }

        public static void SetFormattedText(DependencyObject obj, Inline value)
        {
            obj.SetValue(FormattedTextProperty, value);
        }

        /// <summary>
        /// Each change replaces all inlines of the TextBlock with the new one. A null value only
        /// clears them, and targets that are not a TextBlock are ignored.
        /// </summary>
        private static void OnFormattedTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs evArgs)
        {
            var textBlock = obj as TextBlock;
            if (textBlock == null) return;

            var newValue = (Inline) evArgs.NewValue;

            if (newValue == null)
            {
                textBlock.Inlines.Clear();
                return;
            }

            textBlock.Inlines.Clear();
            textBlock.Inlines.Add(newValue);
        }
    }
}
