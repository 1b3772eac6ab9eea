namespace ObjectStore.pool
{
	/*************************************
	/ <summary>
	/ interface to describe a poolable object
	/ which means an object that could
	/ adopt itself after it's been fetched
	/ from a pool.
	/ </summary>
	*/ 
	public interface IPoolable
	{
		void resetObject();
	}
}
