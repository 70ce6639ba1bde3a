/*
 * Pairs a raw unmanaged pointer with a Type that describes how to read it; the class itself never
 * allocates, pins or frees that memory.
 */
using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class ValueWrapper
    {
        /// <summary>
        /// Callers must keep the memory behind this pointer alive for as long as the wrapper is
        /// used.
        /// </summary>
        unsafe private void* _value;
        private Type _type;

        unsafe public ValueWrapper(void* val, Type type)
        {
            this.Value = val;
            this.ValueType = type;
        }

        unsafe public void* Value
        {
            get
            {
                return _value;
            }

            set
            {
                _value = value;
            }
        }

        public Type ValueType
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }

        }
    }
}
