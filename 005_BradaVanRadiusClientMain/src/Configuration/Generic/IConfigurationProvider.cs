namespace BradaVan.Radius.Client.Main.Configuration.Generic;

/// <summary>
/// Reads and writes one settings object of type T.
/// </summary>
public interface IConfigurationProvider<T>
{
    bool Read(out T data, bool createIfDoesNotExist = false, bool migrate = false);
    bool Write(T data);
    string LastError { get; }
}
