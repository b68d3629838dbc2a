 //  =================================== 
 //  ChartDirector Class 
 //  =================================== 
 using System;
 using System.Text;

namespace ChartDirector.Internal
{
    /// <summary>
    /// JsonWriter class provides methods to assist generating JSON format output.
    /// 
    /// The design of this class is highly optimized for writing true JSON (as defined by RFC 4627). It does not
    /// check for non-true JSON usage, such as if the caller write object attributes without parent objects. A
    /// lean implementation ensures that output generation is extremely fast, and the output is compact.
    /// </summary>
internal class JsonWriter
{

//
// Convenience version that writes a string directly, or null if s is null.
//
private JsonWriter AppendRaw(string text) {
  // A null becomes the JSON literal null. Non-null text is written unescaped, so WriteKey relies
  // on callers passing names that need no escaping.
  this.buffer.Append((text == null) ? "null" : text);
  return this;
}

//
// Returns the lowercase hexidecimal representation of the number between 0-15 inclusive.
//
private char HexDigit(int value) {
  return (value >= 10) ? ((char)(((int)'a') + (value - 10))) : ((char)(((int)'0') + value));
}

/// <summary>
/// Writes a string value (JSON "value") to the buffer.
/// </summary>
private JsonWriter AppendQuoted(string text) {
  if (text == null) {
    this.AppendRaw(null);
  } else {
    this.Append('"');
    int start = 0; int i = -1; int length = text.Length;
    while (++i < length) {
      char ch = text[i];
      // Escaping covers control characters, '"', '\\' and everything above 0x7F, so the output is
      // pure ASCII. Characters outside the BMP are written as their two surrogate escapes.
      if (ch < '\x20' || ch > '\x7f' || ch == '"' || ch == '\\') {
        //write chars and escapes here
        this.buffer.Append(text, start, i - start);
        if (ch == '\\' || ch == '"') {
          this.buffer.Append('\\').Append(ch);
        } else if (ch == '\n') {
          this.buffer.Append('\\').Append('n');
        } else {
          this.buffer.Append('\\').Append('u')
            .Append(this.HexDigit(ch >> 12 & 0xF))
            .Append(this.HexDigit(ch >> 8 & 0xF))
            .Append(this.HexDigit(ch >> 4 & 0xF))
            .Append(this.HexDigit(ch & 0xF));
        }
        start = i + 1;
      }
    }
    this.buffer.Append(text, start, length - start);
    this.Append('"');
  }
  return this;
}

//
// Convenience version that encodes a character
//
private JsonWriter Append(char value) {
  this.buffer.Append(value);
  return this;
}

//
// Convenience version that encodes a Integer
//
private JsonWriter Append(int value) {
  this.buffer.Append(value);
  return this;
}

//
// Convenience version that encodes a Double
//
private JsonWriter AppendNumber(double value) {
    // JSON has no NaN or infinity, so these and NoValue all become null.
    if (value == Chart.NoValue || double.IsNaN(value) || double.IsInfinity(value))
        buffer.Append("null");
    else
        buffer.Append(
        NumericUtil.FormatGeneralDefault(value));

    return this;
}

//
// Writes optional comma if necessary and not in this state.
//
private JsonWriter WriteSeparator() {
  // The flag is set after an opening bracket or a key, so the first value there gets no leading
  // comma.
  if (this.suppressComma) {
    this.suppressComma = false;
  } else {
    this.Append(',');
  }
  return this;
}

//
// Sets the state to true.
//
private JsonWriter SuppressComma() {
  this.suppressComma = true;
  return this;
}

//
// Sets the state to false.
//
private JsonWriter AllowComma() {
  this.suppressComma = false;
  return this;
}

//
// Writes the beginning of an array.
//
internal JsonWriter BeginArray() {
  return this.WriteSeparator().Append('[').SuppressComma();
}

//
// Writes a String value (JSON "value").
//
internal JsonWriter WriteStringValue(string value) {
  return this.WriteSeparator().AppendQuoted(value);
}

//
// Writes a Integer value (JSON "value").
//
internal JsonWriter WriteIntValue(int value) {
  return this.WriteSeparator().Append(value);
}

//
// Writes a Double value (JSON "value").
//
internal JsonWriter WriteNumberValue(double value) {
  return this.WriteSeparator().AppendNumber(value);
}

//
// Writes an array of doubles.
//
internal JsonWriter WriteNumberArray(double[] values) {
  this.BeginArray();
  int index = 0;
  while (index < values.Length) {
    this.WriteNumberValue(values[index]);
    ++index;
  }
  return this.EndArray();
}

//
// Ends an array.
//
internal JsonWriter EndArray() {
  return this.Append(']').AllowComma();
}

//
// Writes the beginning of an object.
//
internal JsonWriter BeginObject() {
  return this.WriteSeparator().Append('{').SuppressComma();
}

//
// Writes the name of an object attribute (JSON "property").
//
internal JsonWriter WriteKey(string name) {
  // Suppressing the comma after the colon keeps the next value from being written with a comma in
  // front.
  return this.WriteSeparator().Append('"').AppendRaw(name).Append('"').Append(':').SuppressComma();
}

//
// Writes the name of an object property directly.
//
internal JsonWriter WriteNumberKey(double name) {
  return this.WriteKey(NumericUtil.FormatGeneralDefault(name));
}

//
// Writes an object attribute with the specified string value.
//
internal JsonWriter WriteStringProperty(string name, string value) {
  return this.WriteKey(name).WriteStringValue(value);
}

//
// Writes an object attribute with the specified integer value.
//
internal JsonWriter WriteIntProperty(string name, int value) {
  return this.WriteKey(name).WriteIntValue(value);
}

//
// Writes an object attribute with the specified double value.
//
internal JsonWriter WriteNumberProperty(string name, double value) {
  return this.WriteKey(name).WriteNumberValue(value);
}

//
// Writes an object attribute, with the value set to an array of double.
//
internal JsonWriter WriteNumberArrayProperty(string name, double[] values) {
  return this.WriteKey(name).WriteNumberArray(values);
}

//
// Writes the end of an object.
//
internal JsonWriter EndObject() {
  return this.Append('}').AllowComma();
}

//
// Returns the resulting JSON output
//
public override string ToString() {
  return this.buffer.ToString();
}

//
// Controls whether optional comma has been suppressed.
//
private bool suppressComma = true;

//
// The internal buffer for building the JSON output.
//
private StringBuilder buffer = new StringBuilder(0x10000);

}
}
