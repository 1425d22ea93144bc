// Stands in for Microsoft's STL/CLR iterator interfaces (Microsoft.VisualC.STLCLR.dll,
// namespace Microsoft.VisualC.StlClr.Generic), which cannot be had here. Only the members that
// cliext.StringIterator calls or implements explicitly are declared; unlike the original,
// IBaseIterator does not inherit ICloneable.
namespace Microsoft.VisualC.StlClr.Generic
{
    public interface IBaseIterator<TValue>
    {
        int get_bias();
        object get_node();
        object container();
    }

    public interface IInputIterator<TValue> : IBaseIterator<TValue>
    {
        ref TValue get_cref();
    }

    public interface IOutputIterator<TValue> : IBaseIterator<TValue>
    {
        ref TValue get_ref();
    }

    public interface IForwardIterator<TValue> : IInputIterator<TValue>, IOutputIterator<TValue>
    {
    }

    public interface IBidirectionalIterator<TValue> : IForwardIterator<TValue>
    {
    }

    public interface IRandomAccessIterator<TValue> : IBidirectionalIterator<TValue>
    {
    }
}
