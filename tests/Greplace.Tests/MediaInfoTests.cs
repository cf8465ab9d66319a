/*
 * Builds an MP3 in memory, writes it into a temporary folder and runs the console program with
 * ${media:…} evaluators in the replacement. Each test then checks the renamed file or the
 * rewritten text. The file carries both tag kinds, so the results show where each field comes
 * from: Title and Rock from the ID3v2 frames; Album, 1999 and 7 from the ID3v1 tag.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace Greplace.Tests
{
	/// <summary>The media plug-in's jobs (issue 8): ${media:…} reads audio files' tags and properties.</summary>
	public class MediaInfoTests
	{
		/// <summary>An MP3: an ID3v2.3 tag (title, artist, comment, genre "(17)", copyright), 3 seconds of
		/// silent MPEG-1 Layer 3 frames (32 kbit/s, 48 kHz, mono) and an ID3v1 tag (an older title, album,
		/// year, track 7, genre Jazz).</summary>
		static byte[] Song()
		{
			var tag = new List<byte>();
			// Appends an ID3v2.3 text frame: the four-byte id, then a size whose one set byte
			// counts the encoding byte plus the text, so the text stays under 255 bytes. Two flag
			// bytes and encoding byte 0 follow.
			void Frame(string id, string text)
			{
				tag.AddRange(Encoding.ASCII.GetBytes(id));
				tag.AddRange(new byte[] { 0, 0, 0, (byte)(text.Length + 1), 0, 0, 0 });
				tag.AddRange(Encoding.ASCII.GetBytes(text));
			}
			Frame("TIT2", "Title");
			Frame("TPE1", "Artist");
			Frame("COMM", "eng\0Comment");
			Frame("TCON", "(17)");
			Frame("TCOP", "2024 Someone");
			var file = new List<byte>(Encoding.ASCII.GetBytes("ID3"));
			// Version 3.0 with no flags. The size is held in the last byte only; the five frames
			// total 16+17+22+15+23 = 93 bytes, which fits its seven usable bits.
			file.AddRange(new byte[] { 3, 0, 0, 0, 0, 0, (byte)tag.Count });
			file.AddRange(tag);
			// Each frame is 4 + 92 = 96 bytes. At 32 kbit/s that is 96 × 8 / 32000 = 0.024 s, so
			// 125 frames give 3 seconds.
			for (int i = 0; i < 125; i++)
			{
				file.AddRange(new byte[] { 0xFF, 0xFB, 0x14, 0xC0 });
				file.AddRange(new byte[92]);
			}
			byte[] v1 = new byte[128];
			Encoding.ASCII.GetBytes("TAGOld title").CopyTo(v1, 0);
			Encoding.ASCII.GetBytes("Album").CopyTo(v1, 63);
			Encoding.ASCII.GetBytes("1999").CopyTo(v1, 93);
			v1[126] = 7;
			v1[127] = 8;
			file.AddRange(v1);
			return file.ToArray();
		}

		[Fact]
		public void RenamesAnMp3AfterItsTagsAndProperties()
		{
			string root = Programs.MakeFolder();
			byte[] song = Song();
			File.WriteAllBytes(Path.Combine(root, "song.mp3"), song);
			var r = Programs.Creplace($"/root-directory:{root} /file-patterns:*.mp3 /grep-target:Name /use-regex:UseRegex /grep-text:^song " +
				"'/replace-text:${media:title}_${media:artist}_${media:album}_${media:genre}_${media:track}_${media:comment}_${media:creation-time}_" +
				"${media:type}_${media:format}_${media:duration}_${media:duration-sec}_${media:file-size}_${media:copyright}' /replace /silent");
			Assert.Equal("", r.Error);
			// The expected seconds use "N" under the test's own culture. song.Length makes
			// file-size the written byte count.
			Assert.Equal(new[] { Path.Combine(root, "Title_Artist_Album_Rock_7_Comment_1999_MP3_MPEG1 Layer3 32kbps 48000Hz Mono_3_" +
				3.ToString("N") + "_" + song.Length + "_2024 Someone.mp3") }, Directory.GetFiles(root));
		}

		[Fact]
		public void NonAudioFileOrMissingTagGivesTheDefaultAndAPathReadsThatFile()
		{
			string root = Programs.MakeFolder("a.txt", "X\n");
			File.WriteAllBytes(Path.Combine(root, "song.mp3"), Song());
			string song = Path.Combine(root, "song.mp3");
			// ${{ yields a literal ${ in the interpolated string. a.txt is no audio file and the
			// song has no composer, so both of those fall back to none.
			var r = Programs.Creplace($"/root-directory:{root} /file-patterns:*.txt /grep-target:Contents /use-regex:UseRegex /grep-text:X " +
				$"'/replace-text:${{media:title|none}};${{media:title:{song}|none}};${{media:composer:{song}|none}}' /replace /silent");
			Assert.Equal("", r.Error);
			Assert.Equal("none;Title;none\n", File.ReadAllText(Path.Combine(root, "a.txt")));
		}
	}
}
