name = "pedestrian"
vehicle_types = { "foot" }

speed_profile = {
	["primary"] = 5,
	["secondary"] = 5,
	["tertiary"] = 5,
	["unclassified"] = 5,
	["residential"] = 5,
	["living_street"] = 5,
	["service"] = 5,
	["road"] = 5,
	["track"] = 5,
	["cycleway"] = 5,
	["path"] = 5,
	["footway"] = 5,
	["pedestrian"] = 5,
	["steps"] = 3
}

profiles = {
	{ name = "", metric = "time" },
	{ name = "shortest", metric = "distance" }
}
