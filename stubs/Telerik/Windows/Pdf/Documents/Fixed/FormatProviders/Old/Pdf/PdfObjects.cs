// Stand-in for the PDF object layer that the in-commit PDF function classes and Names
// (src/Telerik/Windows/Pdf/Documents/Fixed/FormatProviders/Old/Pdf/DocumentModel/Core) are built on:
// PDF values (numbers, arrays, dictionaries, streams), typed properties loaded from a dictionary,
// their converters, a bit reader for sampled data and the PostScript calculator that type 4
// functions run. Written from those files' calls; no PDF file parser is rebuilt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Utils;

namespace Telerik.Windows.Pdf.Documents.Utilities
{
    public static class Guard
    {
        public static void ThrowExceptionIfNull<T>(T value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.Exceptions
{
    public class NotSupportedFunctionTypeException : NotSupportedException
    {
        public NotSupportedFunctionTypeException(int functionType)
            : base(string.Format(CultureInfo.InvariantCulture, "Function type {0} is not supported.", functionType))
        {
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader
{
    /// <summary>The owner of a document's PDF objects; the values the stand-in holds are direct, so it resolves nothing.</summary>
    public class PdfContentManager
    {
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data
{
    public class PdfInt
    {
        public PdfInt(int value)
        {
            this.Value = value;
        }

        public int Value { get; private set; }
    }

    public class PdfReal
    {
        public PdfReal(double value)
        {
            this.Value = value;
        }

        public double Value { get; private set; }
    }

    internal static class PdfNumbers
    {
        public static bool TryGetReal(object value, out double result)
        {
            PdfReal real = value as PdfReal;
            PdfInt integer = value as PdfInt;
            if (real != null)
            {
                result = real.Value;
                return true;
            }
            if (integer != null)
            {
                result = integer.Value;
                return true;
            }
            if (value is IConvertible && !(value is string) && !(value is bool))
            {
                result = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                return true;
            }
            result = 0;
            return false;
        }
    }

    public class PdfArray : List<object>
    {
        public PdfArray(PdfContentManager contentManager)
        {
            this.ContentManager = contentManager;
        }

        public PdfArray(PdfContentManager contentManager, object[] items)
            : this(contentManager)
        {
            this.AddRange(items);
        }

        public PdfContentManager ContentManager { get; private set; }

        public bool TryGetReal(int index, out double value)
        {
            value = 0;
            return index >= 0 && index < this.Count && PdfNumbers.TryGetReal(this[index], out value);
        }

        public bool TryGetInt(int index, out int value)
        {
            double real;
            bool found = this.TryGetReal(index, out real);
            value = (int)real;
            return found;
        }

        public T GetElement<T>(int index, IConverter converter)
        {
            object element = this[index];
            if (element is T)
            {
                return (T)element;
            }
            return (T)converter.Convert(typeof(T), this.ContentManager, element);
        }
    }

    public class PdfDictionary : Dictionary<string, object>
    {
        public bool TryGetInt(string key, out int value)
        {
            object item;
            double real = 0;
            bool found = this.TryGetValue(key, out item) && PdfNumbers.TryGetReal(item, out real);
            value = (int)real;
            return found;
        }
    }

    /// <summary>A stream object: its dictionary and its (already decoded) data.</summary>
    public class PdfDataStream
    {
        private readonly byte[] data;

        public PdfDictionary Dictionary { get; private set; }

        /// <summary>
        /// In this stub the data field and Dictionary are never assigned and the content manager
        /// argument is ignored, so ReadData always returns null and Dictionary stays null, whereas
        /// a real stream object returns the bytes it holds.
        /// </summary>
        public byte[] ReadData(PdfContentManager contentManager)
        {
            return this.data;
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters
{
    public interface IConverter
    {
        object Convert(Type type, PdfContentManager contentManager, object value);
    }

    public static class Converters
    {
        public static readonly IConverter PdfIntConverter = new NumberConverter();
        public static readonly IConverter PdfRealConverter = new NumberConverter();
        public static readonly IConverter FunctionConverter = new PdfFunctionConverter();

        private class NumberConverter : IConverter
        {
            public object Convert(Type type, PdfContentManager contentManager, object value)
            {
                double number;
                if (!PdfNumbers.TryGetReal(value, out number))
                {
                    return null;
                }
                if (type == typeof(PdfInt))
                {
                    return new PdfInt((int)number);
                }
                return new PdfReal(number);
            }
        }

        private class PdfFunctionConverter : IConverter
        {
            public object Convert(Type type, PdfContentManager contentManager, object value)
            {
                PdfDataStream stream = value as PdfDataStream;
                if (stream != null)
                {
                    return Function.CreateFunction(contentManager, stream);
                }
                PdfDictionary dictionary = value as PdfDictionary;
                return dictionary != null ? Function.CreateFunction(contentManager, dictionary) : null;
            }
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Utils
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PdfClassAttribute : Attribute
    {
        public string TypeName { get; set; }

        public string SubtypeProperty { get; set; }

        public string SubtypeValue { get; set; }
    }

    public class PdfPropertyDescriptor
    {
        public PdfPropertyDescriptor()
        {
        }

        public PdfPropertyDescriptor(string name)
            : this(name, false)
        {
        }

        public PdfPropertyDescriptor(string name, bool isRequired)
        {
            this.Name = name;
            this.IsRequired = isRequired;
        }

        public string Name { get; set; }

        public bool IsRequired { get; set; }
    }

    /// <summary>A property of a PDF object, set from the object's dictionary when it loads.</summary>
    public abstract class PdfProperty
    {
        protected PdfProperty(PdfPropertyDescriptor descriptor)
        {
            this.Descriptor = descriptor;
        }

        public PdfPropertyDescriptor Descriptor { get; private set; }

        internal abstract void Load(PdfContentManager contentManager, object value);
    }

    public class InstantLoadProperty<T> : PdfProperty
    {
        private readonly IConverter converter;
        private T value;

        public InstantLoadProperty(PdfPropertyDescriptor descriptor, IConverter converter, T defaultValue)
            : base(descriptor)
        {
            this.converter = converter;
            this.value = defaultValue;
        }

        public T GetValue()
        {
            return this.value;
        }

        public void SetValue(T value)
        {
            this.value = value;
        }

        internal override void Load(PdfContentManager contentManager, object rawValue)
        {
            this.value = PdfObjectLoader.Convert<T>(contentManager, rawValue, this.converter);
        }
    }

    /// <summary>A property whose value is converted the first time it is read.</summary>
    public class LoadOnDemandProperty<T> : PdfProperty
    {
        private PdfContentManager contentManager;
        private object rawValue;
        private bool loaded = true;
        private T value;

        public LoadOnDemandProperty(PdfPropertyDescriptor descriptor)
            : base(descriptor)
        {
        }

        public T GetValue()
        {
            if (!this.loaded)
            {
                this.value = PdfObjectLoader.Convert<T>(this.contentManager, this.rawValue, null);
                this.rawValue = null;
                this.loaded = true;
            }
            return this.value;
        }

        public void SetValue(T value)
        {
            this.value = value;
            this.rawValue = null;
            this.loaded = true;
        }

        internal override void Load(PdfContentManager contentManager, object rawValue)
        {
            this.contentManager = contentManager;
            this.rawValue = rawValue;
            this.loaded = false;
        }
    }

    internal static class PdfObjectLoader
    {
        public static T Convert<T>(PdfContentManager contentManager, object rawValue, IConverter converter)
        {
            if (rawValue is T)
            {
                return (T)rawValue;
            }
            if (converter != null)
            {
                return (T)converter.Convert(typeof(T), contentManager, rawValue);
            }
            if (typeof(DocumentModel.Core.PdfObject).IsAssignableFrom(typeof(T)))
            {
                PdfDictionary dictionary = rawValue as PdfDictionary;
                if (dictionary == null)
                {
                    return default(T);
                }
                DocumentModel.Core.PdfObject pdfObject = (DocumentModel.Core.PdfObject)Activator.CreateInstance(typeof(T), contentManager);
                pdfObject.Load(dictionary);
                return (T)(object)pdfObject;
            }
            double number;
            if (typeof(T) == typeof(PdfReal) && PdfNumbers.TryGetReal(rawValue, out number))
            {
                return (T)(object)new PdfReal(number);
            }
            if (typeof(T) == typeof(PdfInt) && PdfNumbers.TryGetReal(rawValue, out number))
            {
                return (T)(object)new PdfInt((int)number);
            }
            return default(T);
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core
{
    /// <summary>A PDF object whose typed properties are read from its dictionary by name.</summary>
    public abstract class PdfObject
    {
        private readonly List<PdfProperty> properties = new List<PdfProperty>();

        protected PdfObject(PdfContentManager contentManager)
        {
            this.ContentManager = contentManager;
        }

        public PdfContentManager ContentManager { get; private set; }

        protected InstantLoadProperty<T> CreateInstantLoadProperty<T>(PdfPropertyDescriptor descriptor)
        {
            return this.Register(new InstantLoadProperty<T>(descriptor, null, default(T)));
        }

        protected InstantLoadProperty<T> CreateInstantLoadProperty<T>(PdfPropertyDescriptor descriptor, T defaultValue)
        {
            return this.Register(new InstantLoadProperty<T>(descriptor, null, defaultValue));
        }

        protected InstantLoadProperty<T> CreateInstantLoadProperty<T>(PdfPropertyDescriptor descriptor, IConverter converter)
        {
            return this.Register(new InstantLoadProperty<T>(descriptor, converter, default(T)));
        }

        protected LoadOnDemandProperty<T> CreateLoadOnDemandProperty<T>(PdfPropertyDescriptor descriptor)
        {
            return this.Register(new LoadOnDemandProperty<T>(descriptor));
        }

        private TProperty Register<TProperty>(TProperty property) where TProperty : PdfProperty
        {
            this.properties.Add(property);
            return property;
        }

        public virtual void Load(PdfDictionary dictionary)
        {
            foreach (PdfProperty property in this.properties)
            {
                object value;
                if (dictionary.TryGetValue(property.Descriptor.Name, out value))
                {
                    property.Load(this.ContentManager, value);
                }
                else if (property.Descriptor.IsRequired)
                {
                    throw new FormatException("The required PDF entry " + property.Descriptor.Name + " is missing.");
                }
            }
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Trees
{
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core;

    /// <summary>A node of a PDF name tree: its own name/value pairs and its kids.</summary>
    public class NameTreeNode : PdfObject
    {
        private readonly InstantLoadProperty<PdfArray> names;
        private readonly InstantLoadProperty<PdfArray> kids;

        public NameTreeNode(PdfContentManager contentManager)
            : base(contentManager)
        {
            this.names = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("Names"));
            this.kids = this.CreateInstantLoadProperty<PdfArray>(new PdfPropertyDescriptor("Kids"));
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Pdf.Utilities
{
    /// <summary>Reads unsigned values of a fixed bit width, most significant bit first.</summary>
    public class BitReader
    {
        private readonly byte[] data;
        private readonly int bitsPerValue;
        private long position;

        public BitReader(byte[] data, int bitsPerValue)
        {
            this.data = data;
            this.bitsPerValue = bitsPerValue;
        }

        public int Read()
        {
            int result = 0;
            for (int i = 0; i < this.bitsPerValue; i++)
            {
                long byteIndex = this.position >> 3;
                int bit = byteIndex < this.data.Length ? (this.data[byteIndex] >> (7 - (int)(this.position & 7))) & 1 : 0;
                result = (result << 1) | bit;
                this.position++;
            }
            return result;
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Core.PostScript.Data
{
    /// <summary>A procedure: numbers, booleans, operator names and nested procedures.</summary>
    public class PostScriptArray : List<object>
    {
    }

    /// <summary>A PostScript operator name inside a procedure.</summary>
    public class PostScriptOperator
    {
        public PostScriptOperator(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>The operand stack; the last item is the top.</summary>
    public class OperandsCollection : LinkedList<object>
    {
        public object GetLast()
        {
            object item = this.Last.Value;
            this.RemoveLast();
            return item;
        }

        public T GetLastAs<T>()
        {
            return (T)this.GetLast();
        }

        public double GetLastAsReal()
        {
            return Convert.ToDouble(this.GetLast(), CultureInfo.InvariantCulture);
        }

        public double GetFirstAsReal()
        {
            object item = this.First.Value;
            this.RemoveFirst();
            return Convert.ToDouble(item, CultureInfo.InvariantCulture);
        }
    }
}

namespace Telerik.Windows.Pdf.Documents.Core.PostScript
{
    using Telerik.Windows.Pdf.Documents.Core.PostScript.Data;

    /// <summary>Runs the PostScript calculator language of PDF type 4 functions.</summary>
    public class Interpreter
    {
        public Interpreter()
        {
            this.Operands = new OperandsCollection();
        }

        public OperandsCollection Operands { get; set; }

        /// <summary>Parses a program; numbers and procedures go on the stack, operators run.</summary>
        public void Execute(byte[] program)
        {
            string text = Encoding.ASCII.GetString(program);
            int index = 0;
            PostScriptArray top = Parse(text, ref index, false);
            this.ExecuteProcedure(top);
        }

        public void ExecuteProcedure(PostScriptArray procedure)
        {
            foreach (object item in procedure)
            {
                PostScriptOperator op = item as PostScriptOperator;
                if (op != null)
                {
                    this.Run(op.Name);
                }
                else
                {
                    this.Operands.AddLast(item);
                }
            }
        }

        private static PostScriptArray Parse(string text, ref int index, bool nested)
        {
            PostScriptArray result = new PostScriptArray();
            while (index < text.Length)
            {
                char c = text[index];
                if (char.IsWhiteSpace(c))
                {
                    index++;
                }
                else if (c == '%')
                {
                    while (index < text.Length && text[index] != '\n' && text[index] != '\r')
                    {
                        index++;
                    }
                }
                else if (c == '{')
                {
                    index++;
                    result.Add(Parse(text, ref index, true));
                }
                else if (c == '}')
                {
                    index++;
                    if (nested)
                    {
                        return result;
                    }
                }
                else
                {
                    int start = index;
                    while (index < text.Length && !char.IsWhiteSpace(text[index]) && text[index] != '{' && text[index] != '}')
                    {
                        index++;
                    }
                    string token = text.Substring(start, index - start);
                    double number;
                    if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    {
                        result.Add(number);
                    }
                    else if (token == "true" || token == "false")
                    {
                        result.Add(token == "true");
                    }
                    else
                    {
                        result.Add(new PostScriptOperator(token));
                    }
                }
            }
            return result;
        }

        private double PopReal()
        {
            return this.Operands.GetLastAsReal();
        }

        private object Pop()
        {
            return this.Operands.GetLast();
        }

        private void Push(object value)
        {
            this.Operands.AddLast(value);
        }

        private void Run(string name)
        {
            double a, b;
            switch (name)
            {
                case "add": b = this.PopReal(); a = this.PopReal(); this.Push(a + b); break;
                case "sub": b = this.PopReal(); a = this.PopReal(); this.Push(a - b); break;
                case "mul": b = this.PopReal(); a = this.PopReal(); this.Push(a * b); break;
                case "div": b = this.PopReal(); a = this.PopReal(); this.Push(a / b); break;
                case "idiv": b = this.PopReal(); a = this.PopReal(); this.Push((double)((long)a / (long)b)); break;
                case "mod": b = this.PopReal(); a = this.PopReal(); this.Push((double)((long)a % (long)b)); break;
                case "neg": this.Push(-this.PopReal()); break;
                case "abs": this.Push(Math.Abs(this.PopReal())); break;
                case "ceiling": this.Push(Math.Ceiling(this.PopReal())); break;
                case "floor": this.Push(Math.Floor(this.PopReal())); break;
                case "round": this.Push(Math.Floor(this.PopReal() + 0.5)); break;
                case "truncate": this.Push(Math.Truncate(this.PopReal())); break;
                case "sqrt": this.Push(Math.Sqrt(this.PopReal())); break;
                case "sin": this.Push(Math.Sin(this.PopReal() * Math.PI / 180)); break;
                case "cos": this.Push(Math.Cos(this.PopReal() * Math.PI / 180)); break;
                case "atan":
                    b = this.PopReal(); a = this.PopReal();
                    double angle = Math.Atan2(a, b) * 180 / Math.PI;
                    this.Push(angle < 0 ? angle + 360 : angle);
                    break;
                case "exp": b = this.PopReal(); a = this.PopReal(); this.Push(Math.Pow(a, b)); break;
                case "ln": this.Push(Math.Log(this.PopReal())); break;
                case "log": this.Push(Math.Log10(this.PopReal())); break;
                case "cvi": this.Push(Math.Truncate(this.PopReal())); break;
                case "cvr": this.Push(this.PopReal()); break;
                case "eq": this.Push(Equals(this.Pop(), this.Pop())); break;
                case "ne": this.Push(!Equals(this.Pop(), this.Pop())); break;
                case "gt": b = this.PopReal(); a = this.PopReal(); this.Push(a > b); break;
                case "ge": b = this.PopReal(); a = this.PopReal(); this.Push(a >= b); break;
                case "lt": b = this.PopReal(); a = this.PopReal(); this.Push(a < b); break;
                case "le": b = this.PopReal(); a = this.PopReal(); this.Push(a <= b); break;
                case "and": this.Logic((x, y) => x & y, (x, y) => x && y); break;
                case "or": this.Logic((x, y) => x | y, (x, y) => x || y); break;
                case "xor": this.Logic((x, y) => x ^ y, (x, y) => x ^ y); break;
                case "not":
                    object value = this.Pop();
                    this.Push(value is bool ? (object)!(bool)value : (double)~(long)Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    break;
                case "bitshift":
                    int shift = (int)this.PopReal();
                    long bits = (long)this.PopReal();
                    this.Push((double)(shift >= 0 ? bits << shift : bits >> -shift));
                    break;
                case "if":
                    PostScriptArray thenProc = (PostScriptArray)this.Pop();
                    if ((bool)this.Pop())
                    {
                        this.ExecuteProcedure(thenProc);
                    }
                    break;
                case "ifelse":
                    PostScriptArray elseProc = (PostScriptArray)this.Pop();
                    PostScriptArray ifProc = (PostScriptArray)this.Pop();
                    this.ExecuteProcedure((bool)this.Pop() ? ifProc : elseProc);
                    break;
                case "pop": this.Pop(); break;
                case "dup": this.Push(this.Operands.Last.Value); break;
                case "exch":
                    object first = this.Pop();
                    object second = this.Pop();
                    this.Push(first);
                    this.Push(second);
                    break;
                case "copy":
                    int count = (int)this.PopReal();
                    object[] items = this.TopItems(count);
                    foreach (object item in items)
                    {
                        this.Push(item);
                    }
                    break;
                case "index":
                    int depth = (int)this.PopReal();
                    this.Push(this.TopItems(depth + 1)[0]);
                    break;
                case "roll":
                    int j = (int)this.PopReal();
                    int n = (int)this.PopReal();
                    if (n > 0)
                    {
                        object[] rolled = this.TopItems(n);
                        for (int i = 0; i < n; i++)
                        {
                            this.Pop();
                        }
                        for (int i = 0; i < n; i++)
                        {
                            this.Push(rolled[(((i - j) % n) + n) % n]);
                        }
                    }
                    break;
                default:
                    throw new NotSupportedException("PostScript operator " + name + " is not supported.");
            }
        }

        private object[] TopItems(int count)
        {
            object[] result = new object[count];
            LinkedListNode<object> node = this.Operands.Last;
            for (int i = count - 1; i >= 0; i--)
            {
                result[i] = node.Value;
                node = node.Previous;
            }
            return result;
        }

        private void Logic(Func<long, long, long> bitwise, Func<bool, bool, bool> boolean)
        {
            object b = this.Pop();
            object a = this.Pop();
            if (a is bool && b is bool)
            {
                this.Push(boolean((bool)a, (bool)b));
            }
            else
            {
                this.Push((double)bitwise((long)Convert.ToDouble(a, CultureInfo.InvariantCulture), (long)Convert.ToDouble(b, CultureInfo.InvariantCulture)));
            }
        }
    }
}
