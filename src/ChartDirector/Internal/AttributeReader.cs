/*
 * Splits a comma-separated list of key=value items and reads one item per MoveNext call. The key
 * is the text before the item's first '=' and the value is the rest, so neither can contain a
 * comma.
 */
namespace ChartDirector.Internal {
	internal class AttributeReader {
		private string source;
		private string key;
		private string value;
		private int position;
		internal AttributeReader(string source) {
			this.source = source;
			this.position = 0;
		}

		internal virtual bool MoveNext() {
			if (this.position >= this.source.Length) {
				return false;
			}
			int end = this.source.IndexOf(',', this.position);
			if (-1 == end) {
				end = this.source.Length;
			}
			int equals = this.source.IndexOf('=', this.position);
			// An item with no '=' before its comma, such as "b" in "a=1,b", gives key "b" and an
			// empty value.
			if (-1 == equals || equals >= end) {
				this.key = this.source.Substring(this.position, end - this.position);
				this.value = "";
			} else {
				this.key = this.source.Substring(this.position, equals - this.position);
				this.value = this.source.Substring(equals + 1, end - (equals + 1));
			}
			this.position = end + 1;
			return true;
		}

		internal virtual string GetKey() {
			return this.key;
		}

		internal virtual string GetAttributeValue() {
			return this.value;
		}
	}
}
