using System;
using System.Collections;
using Jalvalio.Utils;

namespace Jalvalio.Data
{
	/// <summary>
	/// A downloadable file as described by the server: name, version, size, hash, URL and
	/// description.
	/// </summary>
	public class FileInfo
	{
		/** 타입 고정 2  */
		private int type;
		/** 파일 이름  */
		private System.String filename;
		/** 버전 정보  */
		private int ver;
		/** 파일 크기  */
		private long size;
		/** MD5 해쉬  */
		private System.String hash;
		/** 다운로드 URL  */
		private System.String url;
		/** 파일 설명 */
		private System.String desc;
		public FileInfo(Hashtable data) 
		{
			// The "fixed 2" type is stored as received. Nothing here checks it.
			type = Util.parseInt(data["TYPE"]);
			filename = Util.parseString(data["NAME"]);
			// The hash is kept as the server's string. No digest is computed or compared in this
			// class.
			hash = Util.parseString(data["HASH"]);
			url = Util.parseString(data["URL"]);
			desc = Util.parseString(data["DESC"]);
			ver = Util.parseInt(data["VER"]);
			// Size is a long, so values beyond the int range fit.
			size = Util.parseLong(data["SIZE"]);
		}
		
		/// <returns> getter for desc: 파일 설명 </returns>
		public System.String getDesc()
		{
			return desc;
		}
		
		/// <returns> getter for hash: MD5 해쉬 </returns>
		public System.String getHash()
		{
			return hash;
		}
		
		/// <returns> getter for filename: 파일 이름 </returns>
		public System.String getName()
		{
			return filename;
		}
		
		/// <returns> getter for size: 파일 크기 </returns>
		public long getSize()
		{
			return size;
		}
		
		/// <returns> getter for type: 타입 고정 2 </returns>
		public int getType()
		{
			return type;
		}
		
		/// <returns> getter for url: 다운로드 URL </returns>
		public System.String getUrl()
		{
			return url;
		}
		
		/// <returns> getter for ver: 버전 정보 </returns>
		public int getVer()
		{
			return ver;
		}
	}
}
