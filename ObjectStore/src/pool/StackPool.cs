/*
 * Keeps a last-in, first-out stack of objects as a doubly linked chain of PoolElement nodes that
 * starts at a permanent empty root node. push links a new node after the current top and moves the
 * top to it. pop takes the top's object and steps back along the previous link. clear just moves
 * the top back to the root. All three lock on the pool instance, which keeps m_iSize equal to the
 * number of nodes after the root.
 */
using System;

namespace ObjectStore.pool
{
    public class StackPool
    {
        internal class PoolElement
        {
            private StackPool enclosingInstance;
            internal Object oObjectPool = null;
            internal PoolElement oNextElement = null;
            internal PoolElement oPrevElement = null;

            public PoolElement(StackPool enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public StackPool Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
            }
        }

        private int m_iSize = 0;
        /// <summary>
        /// Sentinel node that never holds an object; the top returns here when the stack is empty,
        /// so push and pop always have a non-null current node.
        /// </summary>
        private PoolElement m_oRootPool;
        private PoolElement m_oCurrentPool;

        public StackPool()
        {
            m_oCurrentPool = m_oRootPool = new PoolElement(this);
        }
        public virtual int size()
        {
            return m_iSize;
        }
        public virtual Object pop()
        {
            lock (this)
            {
                // An empty pool returns null instead of throwing, so a pushed null and an empty
                // pool look the same to the caller.
                if (0 < m_iSize)
                {
                    m_iSize--;
                    Object oObjectPool = m_oCurrentPool.oObjectPool;

                    m_oCurrentPool.oNextElement = null;
                    m_oCurrentPool = m_oCurrentPool.oPrevElement;
                    return oObjectPool;
                }
                return null;
            }
        }
        public virtual void clear()
        {
            lock (this)
            {
                m_oCurrentPool = m_oRootPool;
                m_iSize = 0;
            }
        }
        public virtual void push(Object oObjectPool)
        {
            lock (this)
            {
                m_iSize++;
                PoolElement newPoolElement = new PoolElement(this);
                m_oCurrentPool.oNextElement = newPoolElement;
                newPoolElement.oObjectPool = oObjectPool;
                newPoolElement.oPrevElement = m_oCurrentPool;
                m_oCurrentPool = newPoolElement;
            }
        }
    }
}
