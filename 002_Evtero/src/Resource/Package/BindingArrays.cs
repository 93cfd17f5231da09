/*
 * Typed read-only views over raw native buffers. Each class takes an untyped UnsafeArray, passes
 * its element count to BaseUnsafeArray and reinterprets its pointer as a pointer to one specific
 * binding or connection struct. Its indexer then reads element i by pointer arithmetic and returns
 * a copy of that struct. All eleven classes follow this same pattern and differ only in element
 * type. Only the raw pointer is stored, not the UnsafeArray, so the memory behind it must stay
 * valid for as long as the view is read.
 */
using Evtero.Utils;

namespace Evtero.Resource.Package
{
    public class UnsafeActionBindingArray : BaseUnsafeArray
    {
        /// <summary>
        /// Fixed at construction, so a view always reads the buffer it was built from.
        /// </summary>
        private readonly unsafe ActionBindingData* _pointer;

        public unsafe UnsafeActionBindingArray(UnsafeArray unsafeArray)
            : base(unsafeArray.ElementsCount)
        {
            // The cast assumes the buffer was laid out as consecutive ActionBindingData records;
            // nothing here checks the element size.
            _pointer = (ActionBindingData*)unsafeArray.Pointer;
        }

        public unsafe ActionBindingData this[int i]
        {
            get
            {
                // Pointer arithmetic scales by the struct size, so i = 3 reads the record starting
                // 3 * sizeof(ActionBindingData) bytes in. The index is not checked against the
                // count, so callers must keep 0 <= i < ElementsCount.
                return *(_pointer + i);
            }
        }
    }

    public class UnsafeActionConnectionArray : BaseUnsafeArray
    {
        private readonly unsafe ActionConnectionData* _pointer;

        public unsafe UnsafeActionConnectionArray(UnsafeArray unsafeArray)
            : base(unsafeArray.ElementsCount)
        {
            _pointer = (ActionConnectionData*)unsafeArray.Pointer;
        }

        public unsafe ActionConnectionData this[int i]
        {
            get
            {
                // Dereferencing yields a copy, so changing the returned struct does not change the
                // buffer.
                return *(_pointer + i);
            }
        }
    }

    public class UnsafeStateBindingArray : BaseUnsafeArray
    {
        private readonly unsafe StateBindingData* _pointer;

        public unsafe UnsafeStateBindingArray(UnsafeArray unsafeArray)
            : base(unsafeArray.ElementsCount)
        {
            // The count and the pointer both come from the same UnsafeArray, which keeps the base
            // count consistent with the memory being read.
            _pointer = (StateBindingData*)unsafeArray.Pointer;
        }

        public unsafe StateBindingData this[int i]
        {
            get
            {
                // Same unchecked read as the other views. A negative or too-large i reads outside
                // the buffer and throws no exception.
                return *(_pointer + i);
            }
        }
    }

    public class UnsafeOnEnterConnectionArray : BaseUnsafeArray
    {
        private readonly unsafe OnEnterConnectionData* _pointer;

        public unsafe UnsafeOnEnterConnectionArray(UnsafeArray unsafeArray)
            : base(unsafeArray.ElementsCount)
        {
            _pointer = (OnEnterConnectionData*)unsafeArray.Pointer;
        }

        public unsafe OnEnterConnectionData this[int i]
        {
            get
            {
                return *(_pointer + i);
            }
        }
    }

    public class UnsafeTransitionArray : BaseUnsafeArray
    {
        private readonly unsafe TransitionData* _pointer;

        public unsafe UnsafeTransitionArray(UnsafeArray unsafeArray)
            : base(unsafeArray.ElementsCount)
        {
            _pointer = (TransitionData*)unsafeArray.Pointer;
        }

        public unsafe TransitionData this[int i]
        {
            get
            {
                return *(_pointer + i);
            }
        }
    }

    public class UnsafeGpuStateBindingArray : BaseUnsafeArray
    {
        private readonly unsafe GpuStateBindingData* _pointer;

        public unsafe UnsafeGpuStateBindingArray(UnsafeArray unsafeArray)
            : base(unsafeArray.ElementsCount)
        {
            // One element type backs several scene tables, and blend, sampler, rasterizer, stencil
            // and projection bindings all use this view.
            _pointer = (GpuStateBindingData*)unsafeArray.Pointer;
        }

        public unsafe GpuStateBindingData this[int i]
        {
            get
            {
                return *(_pointer + i);
            }
        }
    }

    public class UnsafeOnTransitionConnectionArray : BaseUnsafeArray
    {
        private readonly unsafe OnTransitionConnectionData* _pointer;

        public unsafe UnsafeOnTransitionConnectionArray(UnsafeArray unsafeArray)
            : base(unsafeArray.ElementsCount)
        {
            _pointer = (OnTransitionConnectionData*)unsafeArray.Pointer;
        }

        public unsafe OnTransitionConnectionData this[int i]
        {
            get
            {
                return *(_pointer + i);
            }
        }
    }

    public class UnsafeParentModelBindingArray : BaseUnsafeArray
    {
        private readonly unsafe ParentModelBindingData* _pointer;

        public unsafe UnsafeParentModelBindingArray(UnsafeArray unsafeArray)
            : base(unsafeArray.ElementsCount)
        {
            _pointer = (ParentModelBindingData*)unsafeArray.Pointer;
        }

        public unsafe ParentModelBindingData this[int i]
        {
            get
            {
                return *(_pointer + i);
            }
        }
    }

    public class UnsafeLightModelBindingArray : BaseUnsafeArray
    {
        private readonly unsafe LightNodeBindingData* _pointer;

        public unsafe UnsafeLightModelBindingArray(UnsafeArray unsafeArray)
            : base(unsafeArray.ElementsCount)
        {
            // The element type is LightNodeBindingData, not a type named after the class, so the
            // record size comes from that struct.
            _pointer = (LightNodeBindingData*)unsafeArray.Pointer;
        }

        public unsafe LightNodeBindingData this[int i]
        {
            get
            {
                return *(_pointer + i);
            }
        }
    }

    public class UnsafeLayoutElementBindingArray : BaseUnsafeArray
    {
        private readonly unsafe LayoutElementBindingData* _pointer;

        public unsafe UnsafeLayoutElementBindingArray(UnsafeArray unsafeArray)
            : base(unsafeArray.ElementsCount)
        {
            _pointer = (LayoutElementBindingData*)unsafeArray.Pointer;
        }

        public unsafe LayoutElementBindingData this[int i]
        {
            get
            {
                // Each read returns a fresh copy. Repeated reads of one index return equal values
                // only while the underlying memory is unchanged.
                return *(_pointer + i);
            }
        }
    }

    public class UnsafeLayoutContentBindingArray : BaseUnsafeArray
    {
        private readonly unsafe LayoutContentBindingData* _pointer;

        public unsafe UnsafeLayoutContentBindingArray(UnsafeArray unsafeArray)
            : base(unsafeArray.ElementsCount)
        {
            _pointer = (LayoutContentBindingData*)unsafeArray.Pointer;
        }

        public unsafe LayoutContentBindingData this[int i]
        {
            get
            {
                // No setter is defined, so these views only read data and never write back into
                // the buffer.
                return *(_pointer + i);
            }
        }
    }
}
