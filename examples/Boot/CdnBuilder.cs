using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;
using UnityEngine;

/// <summary>
/// Builds what the CDN serves from the text sources under cdn/: the encrypted settings file, and for
/// each environment and asset variant the game settings, the bundle list and the bundles (zip
/// archives of asset files), the master DB among them.
/// </summary>
public static class CdnBuilder
{
	public const string SettingsFileName = "3pc56gmd4fz1Qe7G";

	public static void Build(string source, string output, string schemaFile)
	{
		Directory.CreateDirectory(output);
		var cs = Resources.Load<CryptionSetting>("Settings/CryptionSetting");
		File.WriteAllBytes(Path.Combine(output, SettingsFileName), Encrypt(File.ReadAllText(Path.Combine(source, "settings.csv")),
			cs.CDNResourceSettingsPassword, cs.CDNResourceSettingsSalt, cs.CDNResourceSettingsIterationCount));

		var masterDb = BuildMasterDb(Path.Combine(source, "master"), schemaFile);
		var bundles = File.ReadAllLines(Path.Combine(source, "bundles.txt")).Where(x => x.Length > 0 && x[0] != '#')
			.Select(x => x.Split(':')).ToArray();
		foreach (var folder in new[] { "review/hd", "review/ld", "release/hd", "release/ld" })
		{
			var root = Path.Combine(output, folder);
			Directory.CreateDirectory(root);
			File.Copy(Path.Combine(source, "GameSettings.xml"), Path.Combine(root, "GameSettings.xml"), true);
			File.WriteAllLines(Path.Combine(root, ResourceManager.BundleListFileName), bundles.Select(x => x[0]));
			foreach (var bundle in bundles)
			{
				var file = Path.Combine(root, bundle[0]);
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.Delete(file);
				using (var zip = ZipFile.Open(file, ZipArchiveMode.Create))
				{
					foreach (var asset in bundle[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
					{
						var assetFile = Path.Combine(source, "assets", asset);
						var data = asset == "gamemaster.bytes" ? masterDb : File.Exists(assetFile) ? File.ReadAllBytes(assetFile) : new byte[0];
						using (var s = zip.CreateEntry(asset).Open())
						{
							s.Write(data, 0, data.Length);
						}
					}
				}
			}
		}
	}

	/// <summary>AES (CBC, PKCS7) with the key and IV taken in that order from Rfc2898DeriveBytes.</summary>
	public static byte[] Encrypt(string text, string password, string salt, int iterationCount)
	{
		using (var derive = new Rfc2898DeriveBytes(password, Encoding.UTF8.GetBytes(salt), iterationCount))
		using (var aes = Aes.Create())
		using (var encryptor = aes.CreateEncryptor(derive.GetBytes(32), derive.GetBytes(16)))
		{
			var bytes = Encoding.UTF8.GetBytes(text);
			return encryptor.TransformFinalBlock(bytes, 0, bytes.Length);
		}
	}

	/// <summary>The master DB from its schema and one TSV file a table (a header row of column names).</summary>
	static byte[] BuildMasterDb(string masterFolder, string schemaFile)
	{
		var path = Path.GetTempFileName();
		using (var connection = new SqliteConnection("Data Source=" + path))
		{
			connection.Open();
			new SqliteCommand(File.ReadAllText(schemaFile), connection).ExecuteNonQuery();
			foreach (var tsv in Directory.GetFiles(masterFolder, "*.tsv"))
			{
				var lines = File.ReadAllLines(tsv).Where(x => x.Length > 0).ToArray();
				var columns = lines[0].Split('\t');
				var insert = "INSERT INTO " + Path.GetFileNameWithoutExtension(tsv) + " (" + string.Join(", ", columns)
					+ ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@" + i)) + ")";
				foreach (var line in lines.Skip(1))
				{
					using (var command = new SqliteCommand(insert, connection))
					{
						var values = line.Split('\t');
						for (int i = 0; i < columns.Length; i++)
						{
							command.Parameters.AddWithValue("@" + i, values[i]);
						}
						command.ExecuteNonQuery();
					}
				}
			}
		}
		var bytes = File.ReadAllBytes(path);
		File.Delete(path);
		return bytes;
	}
}
