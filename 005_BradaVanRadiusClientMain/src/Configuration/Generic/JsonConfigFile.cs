using System;
using System.IO;
using Newtonsoft.Json;
namespace BradaVan.Radius.Client.Main.Configuration.Generic;

public class JsonConfigFile<T> : IConfigurationProvider<T> where T : new()
{
    private readonly string _configFileName;

    public JsonConfigFile(string configFileName)
    {
        _configFileName = configFileName;
    }

    public bool Read(out T data, bool createIfDoesNotExist = false, bool migrate = false)
    {
        data = default;
        try
        {
            // Uses a non-short-circuit "&", so both operands are evaluated. The default is only
            // used when the file is missing and its creation was asked for. Otherwise a missing
            // file throws and returns false.
            if (!File.Exists(_configFileName) & createIfDoesNotExist)
            {
                data = new T();
                // Creates the file with the defaults. A failed write is not reflected in the
                // return value.
                Write(data);
                return true;
            }

            var contents = File.ReadAllText(_configFileName);
            // Empty file content deserializes to null, and true is still returned.
            data = JsonConvert.DeserializeObject<T>(contents);
            // Writing back the result stores fields added since the file was created.
            if (migrate)
                Write(data);
        }
        catch (Exception e)
        {
            LastError = "Exception while reading file: " + e.Message;
            return false;
        }

        return true;
    }

    public bool Write(T data)
    {
        try
        {
            var contents = JsonConvert.SerializeObject(data, Formatting.Indented);
            File.WriteAllText(_configFileName, contents);
        }
        catch (Exception e)
        {
            LastError = "Exception while writing file: " + e.Message;
            return false;
        }

        return true;
    }

    /// <summary>
    /// Only set on failure, and never reset by a later success.
    /// </summary>
    public string LastError { get; private set; }
}
