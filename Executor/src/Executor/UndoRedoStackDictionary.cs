/*
 * Maps integer keys to UndoRedoStack instances through a plain Dictionary subclass.
 */
using System.Collections.Generic;

namespace Executor
{
    public class UndoRedoStackDictionary : Dictionary<int, UndoRedoStack>
    {
        public UndoRedoStackDictionary()
        {
        }
    }

}
