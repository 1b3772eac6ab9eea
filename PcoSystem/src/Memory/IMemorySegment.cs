/*
 * Declares how named memory segments are loaded per controller type from a configuration file, and
 * how a segment's name, base address, size or an address's offset is then looked up.
 */
using System;

namespace PcoSystem.Memory
{
    public interface IMemorySegment
    {
        bool Load(string basePath);
        bool IsLoaded();
        string GetConfigurationFilePath(string basePath);
        string GetMemoryName(string controllerType, int address);
        int GetBaseAddress(string controllerType, string memoryName);
        int GetSize(string controllerType, string memoryName);
        int GetOffsetFromOwnerSegment(string controllerType, int address);
    }
}
