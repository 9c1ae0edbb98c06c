/*
 * Keeps a list of id/value pairs in memory and saves it as XML in a folder named after the entry
 * assembly, under the machine-wide application data directory. Both constructors load any saved
 * list. The constructor that takes extra types passes them to every XmlSerializer, so values of
 * those types can be written and read back. SetItem changes the list and then rewrites the whole
 * file. Files written with extra types have to be read with the same types, or loading falls back
 * to an empty list.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using System.Collections.Generic;

public class ConfigItem
{
    /// <summary>
    /// Lookups cast ids to String, so every id must be a string or null.
    /// </summary>
    public object ItemId;
    public object Object;
}

public class Configuration
{
    public List<ConfigItem> CompleteConfiguration = new List<ConfigItem>();
}

public partial class Config
{
    public Configuration configuration;
    /// <summary>
    /// Stays null when the parameterless constructor is used.
    /// </summary>
    private Type[] _additionalTypes;

    public Config()
    {
        // Set before loading, so configuration is not null even when loading catches an exception
        // and assigns nothing.
        configuration = new Configuration();
        LoadItemsFromDisk();
    }

    public Config(Type[] additionalTypes)
    {
        _additionalTypes = additionalTypes;

        configuration = new Configuration();
        LoadItemsFromDisk();
    }

    /// <summary>
    /// SetItem saves each change at once; the garbage collector's finalization writes the same items
    /// once more, and a failure there (it has no caller to report to) is dropped.
    /// </summary>
    ~Config()
    {
        try
        {
            WriteItemsToDisk();
        }
        catch (Exception)
        {
        }
    }

    public void SetItem(object id, object value)
    {
        ConfigItem cfgItem = new ConfigItem();
        // A null result covers both an absent id and an id whose stored value is null.
        object storedValue = this.GetValueById(id);
        if (storedValue == null)
        {
            cfgItem.ItemId = id;
            cfgItem.Object = value;
            configuration.CompleteConfiguration.Add(cfgItem);
        }
        else
        {
            // Updates every entry with a matching id, not only the first one.
            for (int n = 0; n < configuration.CompleteConfiguration.Count; n++)
            {
                if ((String)configuration.CompleteConfiguration[n].ItemId == (String)id)
                {
                    configuration.CompleteConfiguration[n].Object = value;
                }
            }
        }
        // Any exception from the write reaches the caller, after the in-memory change has already
        // been made.
        WriteItemsToDisk();
    }

    public object GetValueById(object id)
    {
        object result = null;
        foreach (ConfigItem item in configuration.CompleteConfiguration)
        {
            // String == compares contents. The loop goes on after a match, so the last matching
            // entry wins.
            if ((String)item.ItemId == (String)id)
            {
                result = item.Object;
            }
        }

        return result;
    }

    String PathAndFileName
    {
        get
        {
            // For an entry assembly named MyApp, this gives dataFolder plus the fixed folder, then
            // MyApp\config.xml. CreateDirectory does nothing if the folder already exists.
            String dataFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            String AppName = Assembly.GetEntryAssembly().GetName().Name;
            String FileNameCfg = "config.xml";
            Directory.CreateDirectory(dataFolder + @"\Dorset ID\" + AppName + @"\");
            return dataFolder + @"\Dorset ID\" + AppName + @"\" + FileNameCfg;
        }
    }

    private void WriteItemsToDisk()
    {
        //Serialize the class

        XmlSerializer ser = new XmlSerializer(typeof(Configuration), _additionalTypes);
        // OpenWrite does not truncate, so deleting first stops a shorter document from leaving old
        // bytes behind.
        File.Delete(PathAndFileName);
        FileStream s = File.OpenWrite(PathAndFileName);
        try
        {
            ser.Serialize(s, configuration);
        }
        finally
        {
            s.Close();
        }
    }

    /// <summary>
    /// Load the items from the serialized data in the CommonApplicationData folder
    /// </summary>
    private void LoadItemsFromDisk()
    {
        XmlSerializer ser = new XmlSerializer(typeof(Configuration), _additionalTypes);

        try
        {

            if (File.Exists(PathAndFileName))
            {
                using (FileStream s = File.OpenRead(PathAndFileName))
                {
                    configuration = (Configuration)(ser.Deserialize(s));
                }
            }
            else
            {
                configuration = new Configuration();
            }
        }
        catch (DirectoryNotFoundException)
        {
        }
        catch (FileNotFoundException)
        {
        }
        catch (InvalidOperationException)
        {
            // Malformed or incomplete XML: the configuration stays empty, as without a file.
        }
    }
}
