/// <summary>
/// Declares option sets as enums whose underlying values count up from zero in declaration order,
/// except the custom texture provider. Their members are lowercase or all-caps names as written.
/// </summary>
public enum eEndPointsMode
{
	AUTO,
	AUTOCLOSED,
	EXPLICIT
};

public enum eOrientationMode
{
	NODE,
	TANGENT
};

public enum RealWorldTerrainDownloadType
{
	data,
	file,
	www
}

public enum RealWorldTerrainGenerateBuildingPhase
{
	house,
	wall
}

public enum RealWorldTerrainGenerateTexture
{
	noTexture,
	generateTextures
}
	
public enum RealWorldTerrainGenerateType
{
	full,
	terrain,
	texture,
	additional
}

public enum RealWorldTerrainMaxElevation
{
	autoDetect,
	realWorldValue
}

public enum RealWorldTerrainOSMBuildingType
{
	house,
	wall
}

public enum RealWorldTerrainOSMRoofType
{
	dome,
	flat
}

public enum RealWorldTerrainPhase
{
	/// <summary>
	/// The members are in alphabetical order, so their integer values follow that order.
	/// </summary>
	downloading,
	finish,
	generateHeightmaps,
	generateOSMBuildings,
	generateOSMGrass,
	generateOSMRivers,
	generateOSMRoads,
	generateOSMTrees,
	generateTerrains,
	generateTextures,
	idle,
	loadHeightmaps,
	unzipHeightmaps
}

public enum RealWorldTerrainResultType
{
	terrain,
	mesh
}

public enum RealWorldTerrainTextureProvider
{
	arcGIS,
	google,
	mapQuest,
	nokia,
	virtualEarth,
	openStreetMap,
	/// <summary>
	/// Pinned to 999, so adding providers before it leaves its stored value unchanged while the
	/// others take 0 to 5.
	/// </summary>
	custom = 999
}

public enum RealWorldTerrainTextureType
{
	satellite,
	terrain,
	relief
}

public enum RealWorldTerrainUpdateType
{
	all,
	alpha,
	beta,
	releaseCandidate,
	stable
}
	
public enum eWrapMode
{
	ONCE,
	LOOP
};
