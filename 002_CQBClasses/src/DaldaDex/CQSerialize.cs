/*
 * Provides static helpers that write a List<T> to an XML file and read it back with XmlSerializer,
 * plus a static logger that buffers lines in memory and writes them out all at once. Both
 * serializers catch and discard exceptions raised inside their try blocks, so callers see such
 * failures only as an incomplete file or an empty list. CQLog keeps one buffer and one file name
 * for the whole process: xStartNew sets the name and a fresh buffer, xAddLine accumulates lines,
 * and an xWriteToFile overload writes them out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Text;
using System.Xml.Serialization;

namespace DaldaDex
{
  public static class CQSerialize
  {
    public static void xXMLSerialize<T>(List<T> xLst, string xFileName)
    {

      // OpenOrCreate keeps an existing file's content, so SetLength(0) below truncates it; without
      // that, shorter XML would leave the tail of the old content after the new root element.
      FileStream mFStream = new FileStream(xFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
      try
      {
        mFStream.SetLength(0);
        // The serializer is built for the runtime list type List<T>, so the list is the root
        // element and each item becomes one child element.
        XmlSerializer xSer = new XmlSerializer(xLst.GetType());

        xSer.Serialize(mFStream, xLst);
      }
      catch
      {
      }
      finally
      {
        // Flush and Dispose run even when serialization threw, so the handle is released and
        // whatever was written stays on disk.
        mFStream.Flush();
        mFStream.Dispose();
      }

    }
    public static List<T> xXMLDeSerialize<T>(string xFileName)
    {
      List<T> xLst = new List<T>();
      // A missing file yields a new empty list, not null, so callers can iterate the result
      // without a check.
      if (File.Exists(xFileName) == false)
      {
        xLst = new List<T>();
        return xLst;
      }
      // Opening happens outside the try, so an exception from opening an existing file reaches the
      // caller, unlike a parse error.
      FileStream mFStream = new FileStream(xFileName, FileMode.Open, FileAccess.ReadWrite);
      try
      {
        XmlSerializer xSer = new XmlSerializer(xLst.GetType());

        // If the content cannot be parsed, the catch leaves xLst as the empty list created above,
        // so a corrupt file reads the same as an empty one.
        xLst = (List<T>)xSer.Deserialize(mFStream);
      }
      catch
      {
      }
      finally
      {
        mFStream.Flush();
        mFStream.Dispose();

      }

      return xLst;
    }
  }

  public static class CQLog
  {
    /// <summary>
    /// The buffer is shared by all callers, so lines from different sources interleave until
    /// xStartNew replaces it.
    /// </summary>
    static System.Text.StringBuilder mSB = new System.Text.StringBuilder();
    static string mFileName = "";
    public static void xStartNew(string xFileName)
    {
      try
      {
        mFileName = xFileName;
        mSB = new System.Text.StringBuilder();
      }
      catch { }
    }
    /// <summary>
    /// Writes to a fixed folder, creating it if absent, under the name from xStartNew plus ".csv";
    /// StreamWriter overwrites an existing file, and the buffer is not cleared, so a second call
    /// rewrites every line again.
    /// </summary>
    public static void xWriteToFile()
    {
      try
      {
        string xPath = "C:\\CQ_Projects\\CQAdminLog\\";

        if (Directory.Exists(xPath)==false)
        {
          Directory.CreateDirectory(xPath);
        }
        string xFileName = xPath+mFileName+ ".csv";
        StreamWriter xWriter = new StreamWriter(xFileName);
        xWriter.Write(mSB);
        xWriter.Close();
        xWriter.Dispose();
      }
      catch (Exception)
      {
      }
    }
    /// <summary>
    /// Writes the buffer to exactly the path given, ignoring the stored name and adding no
    /// extension.
    /// </summary>
    public static void xWriteToFile(string xFileName)
    {
      try
      {
        StreamWriter xWriter = new StreamWriter(xFileName);
        xWriter.Write(mSB);
        xWriter.Close();
        xWriter.Dispose();
      }
      catch (Exception)
      {
      }
    }
    public static void xAddLine(string xLine)
    {
      try
      {
        mSB.AppendLine(xLine);  
      }
      catch
      {
      }
    }

  }

}
