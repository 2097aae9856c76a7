/*
 * Keeps server-supplied key/value sets as an ordered list of compressed JSON blocks, mirrored in
 * one file per user id. Init loads the file by decompressing blocks one after another until one
 * fails. Update rebuilds the list from a comma-separated server string, either reusing existing
 * blocks by index or decoding new Base64 blocks, then rewrites the file from each block's raw
 * bytes. Lookups search the blocks in order, and Hash reports the blocks' MD5s so the server can
 * tell what the client holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class GameVars
{
    /// <summary>
    /// Each block keeps the parsed table, the hex MD5 of its decompressed JSON, and its exact
    /// compressed bytes, so the file can be rewritten without recompressing.
    /// </summary>
    private struct VarBlock
    {
        public Hashtable data;
        public string hash;
        public byte[] bytes;
    }

    private static readonly int BUFFER_SIZE = 65535;

    private static string msUserId = null;

    private static string msFilePath = null;
    private static List<VarBlock> msData = new List<VarBlock>();
    private static MD5Managed md5 = new MD5Managed();

    /// <summary>
    /// Every block is decompressed into this one shared buffer, and its text is consumed before the
    /// next block overwrites it.
    /// </summary>
    private static byte[] msZipBuffer = new byte[BUFFER_SIZE];

    /// <summary>
    /// Returns block hashes in list order, for example "h0,h1" for two blocks. With no blocks it
    /// returns an empty string.
    /// </summary>
    public static string Hash
    {
        get
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < msData.Count; ++i)
            {
                if (i != 0) sb.Append(',');
                sb.Append(msData[i].hash);
            }

            return sb.ToString();
        }
    }

    /// <summary>
    /// Reads one compressed block at dataOffset and moves dataOffset past it. A null result, from
    /// an empty decompression or JSON that is not an object, is what ends DoLoad's loop.
    /// </summary>
    private static Hashtable LoadFromBuffer(byte[] buffer, ref int dataOffset, out string hashStr, out byte[] binData)
    {
        int startOffset = dataOffset;
        hashStr = null;
        binData = null;

        int len = CLZF2.Decompress(msZipBuffer, buffer, ref dataOffset);
        if (len <= 0)
            return null;

        char[] chars = System.Text.UTF8Encoding.UTF8.GetChars(msZipBuffer, 0, len);

        Hashtable ht = MiniJSON.jsonDecode(chars) as Hashtable;
        if (ht == null)
            return null;

        byte[] hash = md5.ComputeHash(msZipBuffer, 0, len);

        string s = String.Empty;
        foreach (byte b in hash)
            s += String.Format("{0:x2}", b);

        hashStr = s;

        // The byte count consumed is the block's compressed length. When one block fills the whole
        // buffer, the array is kept as is.
        int binLen = dataOffset - startOffset;

        if (startOffset == 0 && buffer.Length == binLen)
            binData = buffer; // avoid Buffer.BlockCopy for this full copy
        else
        {
            binData = new byte[binLen];
            Buffer.BlockCopy(buffer, startOffset, binData, 0, binLen);
        }

        return ht;
    }

    private static bool DoLoad()
    {
        // Blocks added before an exception stay in the list, so a corrupt tail still leaves the
        // earlier blocks readable.
        msData.Clear();

        if (msFilePath == null || !File.Exists(msFilePath))
            return false;

        try
        {
            byte[] buffer = File.ReadAllBytes(msFilePath);

            string hashStr;
            byte[] binData;
            int offset = 0;

            Hashtable ht;

            while ((ht = LoadFromBuffer(buffer, ref offset, out hashStr, out binData)) != null)
            {
                msData.Add(new VarBlock() { data = ht, hash = hashStr, bytes = binData });
            }
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
            return false;
        }

        return true;
    }

    public static void Init(string userId)
    {
        // Only the first call sets the user and path. Later calls, even with another id, change
        // nothing.
        if (msUserId != null)
            return;

        msUserId = userId;

        try
        {
            msFilePath = Path.Combine(Application.persistentDataPath, userId + ".vars");

            DoLoad();
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
        }
    }

    public static bool Update(string dataStr)
    {
        if (dataStr == null)
            return false;

        try
        {
            List<VarBlock> newData = new List<VarBlock>();

            if (dataStr.Length > 0)
            {
                string[] tokens = dataStr.Split(',');
                for (int i = 0; i < tokens.Length; ++i)
                {
                    string token = tokens[i];

                    // An empty token or a bare "@" keeps the existing block at the token's own
                    // position, while "@2" keeps msData[2]. For example, ",@0,X" keeps block 0
                    // twice and then decodes X. Indices refer to the old list, because msData is
                    // replaced only after the loop.
                    if (String.IsNullOrEmpty(token) || token[0] == '@')
                    {
                        int idx = i;

                        if (token.Length > 1)
                            idx = Convert.ToInt32(token.Substring(1));

                        if (idx >= 0 && idx < msData.Count)
                            newData.Add(msData[idx]);
                        else
                            Debug.LogError("[GameVars] Referenced block out of index");
                    }
                    else
                    {
                        byte[] buffer = Convert.FromBase64String(token);

                        byte[] binData;
                        string hashStr = null;
                        int offset = 0;

                        // Only the first block in each Base64 token is parsed, and a token that
                        // fails to parse is dropped without an error.
                        Hashtable ht = LoadFromBuffer(buffer, ref offset, out hashStr, out binData);
                        if (ht != null)
                            newData.Add(new VarBlock() { data = ht, hash = hashStr, bytes = binData });
                    }
                }
            }

            // An exception before this line, such as bad Base64 or a non-numeric index, leaves the
            // old blocks in place. An empty dataStr clears every block and truncates the file.
            msData = newData;

            FileStream outFile = new FileStream(msFilePath, FileMode.Create);
            using (outFile)
            {
                // Blocks are written back to back in list order, which is exactly the sequence
                // DoLoad reads.
                for (int i = 0; i < msData.Count; ++i)
                {
                    byte[] data = msData[i].bytes;
                    outFile.Write(data, 0, data.Length);
                }

                outFile.Close();
            }

            return true;
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
        }

        return false;
    }

    /// <summary>
    /// The first block containing the key wins, so earlier blocks shadow later ones.
    /// </summary>
    public static object GetObject(string key)
    {
        for (int i = 0; i < msData.Count; ++i)
        {
            var blockData = msData[i].data;
            if (blockData != null && blockData.ContainsKey(key))
                return blockData[key];
        }

        return null;
    }

    public static string GetString(string key, string defaultValue = null)
    {
        // A value that exists but is not a string also yields defaultValue.
        string result = GetObject(key) as string;
        if (result == null)
            return defaultValue;

        return result;
    }
}
