/*
 * Keeps one T as a JSON file named after the type, such as SaveData.json, in the persistent data
 * folder. Public fields are included, and a missing file loads as new T().
 */
using UnityEngine;
using System.IO;
using System.Text.Json;

public static class FileController<T> where T : new() {
	static JsonSerializerOptions options = new() { IncludeFields = true };
	static string path { get { return Path.Combine(Application.persistentDataPath, typeof(T).Name + ".json"); } }

	public static T load() {
		return File.Exists(path) ? JsonSerializer.Deserialize<T>(File.ReadAllText(path), options) : new T();
	}

	public static void save(T data) {
		File.WriteAllText(path, JsonSerializer.Serialize(data, options));
	}
}
