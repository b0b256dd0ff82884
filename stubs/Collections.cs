// Stand-in for Unity.Collections' fixed strings: text values with the conversions the scripts use.
namespace Unity.Collections
{
    public struct FixedString64Bytes
    {
        readonly string value;

        public FixedString64Bytes(string source) => value = source;
        public static implicit operator FixedString64Bytes(string source) => new FixedString64Bytes(source);
        public override string ToString() => value ?? "";
    }

    public struct FixedString128Bytes
    {
        readonly string value;

        public FixedString128Bytes(string source) => value = source;
        public static implicit operator FixedString128Bytes(string source) => new FixedString128Bytes(source);
        public static implicit operator FixedString128Bytes(FixedString64Bytes source) => new FixedString128Bytes(source.ToString());
        public override string ToString() => value ?? "";
    }
}
