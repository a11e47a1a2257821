/*
 * Holds one of two values. CreateLeft fills Left and CreateRight fills Right, and IsRight tells
 * which one is set. The public constructor gives IsRight false, with Left left at its default.
 */
namespace QuickSizeBO
{
    public class Either<U, V>
    {
        public static Either<U, V> CreateLeft(U objet)
        {
            Either<U, V> e = new Either<U, V>();
            e.Left = objet;
            e.IsRight = false;
            return e;
        }
        public static Either<U, V> CreateRight(V objet)
        {
            Either<U, V> e = new Either<U, V>();
            e.Right = objet;
            e.IsRight = true;
            return e;
        }

        public bool IsRight { get; private set; }
        public U Left { get; private set; }
        public V Right { get; private set; }
        public Either()
        { }
    }
}
