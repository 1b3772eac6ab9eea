/*
 * Wraps a StackPool: put pushes an object and get_Renamed pops one, each under a lock on the
 * stack. Clear, size and Empty reach the stack without that lock, and Empty is true when size is
 * 0.
 */
using System;

namespace ObjectStore.pool
{
	


	/// <summary> Implements a pool of objects over an underlying stack.</summary>
	public class LinkedListPool : IObjectPool
	{
		private StackPool m_oPool = new StackPool();
		public virtual bool Empty
		{
			get
			{
				return 0 == m_oPool.size();
			}
			
		}
		public LinkedListPool()
		{
		}
		public virtual void  clear()
		{
			m_oPool.clear();
		}
		public virtual System.Object get_Renamed()
		{
			lock(m_oPool)
			{
				return m_oPool.pop();
			}
		}
		public virtual void  put(System.Object o)
		{
			lock(m_oPool)
			{
				m_oPool.push(o);
			}
		}
		public virtual int size()
		{
			return m_oPool.size();
		}
	}
}
