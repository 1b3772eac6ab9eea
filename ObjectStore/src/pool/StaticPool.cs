using System;

namespace ObjectStore.pool{
   /// <summary>
   /// Package common pool
   /// Contains a static Pool where you can put unseless objects.
   /// When a put is called into a full pool, the object is only lost by the GC.
   /// When a get is called into a empty pool, a null objet is returned.
   /// WARNING: It is tread safe so it could have some bottle-necks because it has only
   /// a lock object. Be sure that you could use this pool.
   /// </summary>
   public class StaticPool: IObjectPool
   {
       object[] m_oPool = null;
       int m_iPos = 0;

       /// <summary>
       /// Create a static object pool. Once itis created, you couldnot modify the initial pool size.
       /// </summary>
       /// <param name="iSize">Pool size. It could not be modified.</param>
       public StaticPool(int iSize)
      {
         m_oPool = new object[iSize];
         m_iPos = 0;
      }

       /// <summary>
       /// <see cref="ObjectStore.pool.IObjectPool.clear"/>
       /// </summary>
       public virtual void clear()
      {
      }

       /// <summary>
       /// <see cref="ObjectStore.pool.IObjectPool.get_Renamed"/> 
       /// </summary>
       public virtual object get_Renamed()
       {
           lock(m_oPool)
           {
               if (m_iPos > 0)
               {
                   m_iPos--;
                   return(m_oPool[m_iPos]);
               }
               return null;
           }
       }

       /// <summary>
       /// <see cref="ObjectStore.pool.IObjectPool.put"/> 
       /// </summary>
       /// <param name="o"><see cref="ObjectStore.pool.IObjectPool.put"/> </param>
       public virtual void put(object o)
      {
         lock( m_oPool )
         {
            if ( m_iPos < m_oPool.Length )
            {
               m_oPool[m_iPos] = o;
               m_iPos++;
            }
         }
      }

       /// <summary>
       /// Get the number of objects inside the pool
       /// </summary>
       /// <returns></returns>
       public virtual int size()
      {
         return m_iPos;
      }

       /// <summary>
       /// Gets a flag indicating if pool is empty.
       /// </summary>
       public virtual bool Empty { get { return (0 == m_iPos); } }
      
   }
}
