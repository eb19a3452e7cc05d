/*
 * ReaderInfo pairs a chunk's text with a done flag, and ReadLuaFile maps a name to bytes.
 */
using UnityEngine;
namespace LuaInterface
{
    public struct ReaderInfo
    {
        public string chunkData;//读取文件的内容
        public bool finished;//是否读取完毕
    }

    public delegate byte[] ReadLuaFile(string name);
}
