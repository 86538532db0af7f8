using ProtoBuf;

namespace FennoNor.Global.Models
{
    /// <summary>
    /// Структура, содержащая ID библиотеки и идентификатор
    /// </summary>
    public class Pair : ILib
    {
        /// <summary>
        /// ID библиотеки
        /// </summary>
        [ProtoMember(1)]
        public ushort lib { get { return _lib; } set { _lib = value; } }
        /// <summary>
        /// ID записи
        /// </summary>
        [ProtoMember(2)]
        public uint id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// ID библиотеки
        /// </summary>
        private ushort _lib;
        /// <summary>
        /// ID записи
        /// </summary>
        private uint _id;
        /// <summary>
        /// Конструктор
        /// </summary>
        public Pair()
        {
            // Zero library and zero id mark an empty pair.
            _lib = 0; _id = 0;
        }
        public Pair(ushort lib_, uint id_)
        {
            _lib = lib_; _id = id_;
        }
        /// <summary>
        /// Вариант вывода структуры в строку
        /// </summary>
        /// <returns>Строка</returns>
        override public string ToString() { return string.Format("[{0}:{1}]", _lib, _id); }

        /// <summary>
        /// Consistent with Equals, because both use library and id.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCodeHelper.Combine(_lib.GetHashCode(), _id.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            Pair other = obj as Pair;
            return other != null && other._id == _id && other._lib == _lib;
        }

        /// <summary>
        /// Copies only lib and id from any ILib.
        /// </summary>
        public static Pair FromLib(ILib lib)
        {
            return new Pair(lib.lib, lib.id);
        }
    }
}
