/*
 * A last-in, first-out pool whose clear, get_Renamed and put lock on the list's SyncRoot.
 */
using System;
using System.Collections;

namespace ObjectStore.pool
{

	/// <summary> A simple generic object pool 
	/// 
	/// </summary>
	public class DinamicPool:IObjectPool
	{
		virtual public bool Empty
		{
			get
			{
				return 0 == m_iPos;
			}
			
		}
		private System.Collections.ArrayList m_oPool = null;
		/// <summary>
		/// Count of pooled items; slots at or past it hold old references that put reuses. Put A,
		/// put B, get returns B and leaves the list as [A,B]; put C then overwrites slot 1, giving
		/// [A,C].
		/// </summary>
		private int m_iPos = 0;
		public DinamicPool()
		{
			m_oPool = new System.Collections.ArrayList();
			m_iPos = 0;
		}
		
		public virtual void  clear()
		{
			lock (m_oPool.SyncRoot)
			{
				m_oPool.Clear();
				m_iPos = 0;
			}
		}
		
		public virtual System.Object get_Renamed()
		{
			
			lock (m_oPool.SyncRoot)
			{
				if (0 < m_iPos)
				{
					System.Object elem = m_oPool[m_iPos - 1];
					m_iPos--;
					return elem;
				}
				// An empty pool returns null.
				return null;
			}
		}
		
		public virtual void put(System.Object o)
		{
			lock (m_oPool.SyncRoot)
			{
				m_iPos++;
				if (m_iPos <= m_oPool.Count)
					m_oPool[m_iPos - 1] = o;
				else
					m_oPool.Add(o);
			}
		}
		
		public virtual int size()
		{
			return m_iPos;
		}
	}
}
